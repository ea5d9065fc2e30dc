using UnityEngine;
using System;
using System.Xml;

/**
 *		Implements Analytics per the the Server-Side Reward Engine.
 *		This class wraps the StarEvent/Mixpanel API functionality, so that the
 *		under layer is abstracted from the game-logic.
 */
public class SSRAnalytics : BeelineAnalytics {

	/* Enumerations */
	public enum PowerUp{
		/// <summary>
		/// Members take values 0 to 7 in this order; reordering or inserting shifts any value
		/// stored or sent as an int.
		/// </summary>
		Striped,
		Popping,
		Rainbow,
		Lucy,
		Snoopy,
		Charlie,
		Moves,
		ExtraTime
	}

	/// <summary>
	/// Serializable, so Unity can show and save these fields in the Inspector.
	/// </summary>
	[System.Serializable]
	public class SSRAnalyticsData{
		public int Attempts;
		public bool Finished;
	}

	[System.Serializable]
	public class LivesRefilledData{
		public int numLives;
		public int BBSpent;
		
		/// <summary>
		/// baEvent is a class, so properties can be added without ref; ref only matters if the
		/// caller's event is replaced.
		/// </summary>
		public void AddtoEvent(ref BeelineAnalyticsEvent baEvent){
		}
	}

	[System.Serializable]
	public class BoosterPurchasedData{
		public string boosterID;
		public int BBSpent;
		
		public void AddtoEvent(ref BeelineAnalyticsEvent baEvent){
		}
	}

	[System.Serializable]
	public class ContinuePurchasedData{
		public string type;
		public int BBSpent;
		
		public void AddtoEvent(ref BeelineAnalyticsEvent baEvent){
		}
	}

	[System.Serializable]
	public class StaticPuzzleData{
		public string puzzleName;
		public int puzzleNumber;
		public string puzzleType;
		public string timed;
		public int time;
		public int scoreBronze;
		public int scoreGold;
		public int moves;
		public int seed;
		
		public void FromData(ref LevelData data){
		}

		public void AddToEvent(ref BeelineAnalyticsEvent baEvent){
		}

	}

	[System.Serializable]
	public class DynamicPuzzleData{
		/* Analytics event information */
		public string result;
		public int movesLeft;
		public int timeLeft;
		public int score;
		public int starRating;
		public int timePlayed;
		public int attempts;

		/// <summary>
		/// One counter per PowerUp member, with pu_time matching ExtraTime; add a counter here when
		/// adding a member.
		/// </summary>
		public int pu_striped;
		public int pu_popping;
		public int pu_rainbow;
		public int pu_lucy;
		public int pu_snoopy;
		public int pu_charlie;
		public int pu_moves;
		public int pu_time;

		public void Reset(){
		}
		
		public void FromData(ref LevelData data){
		}

		public void AddToEvent(ref BeelineAnalyticsEvent baEvent){
		}
	}

	#region Member variables
	private LevelData currentData;
	public StaticPuzzleData staticPuzzleData = new StaticPuzzleData();
	public DynamicPuzzleData dynamicPuzzleData = new DynamicPuzzleData();
	public SSRAnalyticsData[] savedData;
	/// <summary>
	/// Starts false on every new instance, since it is not serialized state.
	/// </summary>
	private bool hasSentForcedSessionEvent = false;
	#endregion

	#region Public API
	/**
 *		Adds additional properties to the events.  
 */
	public override void AddCommonProperties(ref BeelineAnalyticsEvent baEvent){
	}
	
	public void SetCurrentPuzzleData(ref LevelData data){
	}

	
	public void SetCurrentPuzzleName(string name){
	}

	public void SetCurrentPuzzleNumber(int number){
	}

	public void SetCurrentPuzzleType(string type){
	}
	
	/**
 * GAME LOGIC EVENTS 
 */
	public void UsePowerUp(PowerUp pu){
	}

	public void RetryGame(){
	}

	/**
 * FAILED ON SSR.LoadLevel
 */
	public void SendPuzzleResultError(int puzzle, string error){
	}

	/**
 * PUZZLE RESULT EVENTS 
 */
	public void SendPuzzleResult(string result){
	}

	/**
 * RESOURCE EVENTS
 * The game may provide the resources
 * the user acquires since it already knows
 * what the user spent. SSR simply records
 * what the user bought.
 */

	public void SendLivesRefilledEvent(int numLives, int bbSpent){
	}

	public void SendBoosterPurchased(PowerUp booster, int bbSpent){
	}

	public void SendContinuePurchasedEvent(PowerUp type, int bbSpent){
	}

	public void SendCluesBoughtEvent(int bbSpent){
	}

	public void SendClueReceivedEvent(int nClue){
	}

	public void SendClueEarnedEvent(int nClue){
	}
#endregion
	
	#region Helpers
	/**
 * Called by Base class, and not the game logic.
 * The data is loaded into the class to be used when
 * SendPuzzleResult is called.
 */
	public override void LoadData(ref XmlNodeList nodeList){
	}
	
	/**
 * Called by the Base class.
 * */
	public override void CreateEmptyData(){
	}
	#endregion


}
