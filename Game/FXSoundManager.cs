using UnityEngine;

#if !UXP_NSD

//! FXSoundManager class.
/*!
	SoundManager does not have an internal sound controller.  This class restores that functionality and is used as a relpacement for SoundManager in SSD.  This class may be removed in later versions.
*/

public class FXSoundManager : SoundManager {

	// Store a reference to itself.
	private static FXSoundManager instance = null;

	//! The instance set by SetInstance.
	public static FXSoundManager Instance {
		get { return instance; }
	}

	//! Sets this class as an instance so that it can be referenced.
	public override void SetInstance() {
		instance = this;
	}
}

#else

//! FXSoundManager class.
/*!
SoundManager does not have an internal sound controller.  This class restores that functionality and is used as a relpacement for SoundManager in SSD.  This class may be removed in later versions.
*/

public class FXSoundManager : SoundManager {
#pragma warning disable 414
	private static int dummyField;
#pragma warning disable 414
}

#endif
