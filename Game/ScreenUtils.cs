/*
 * Declares five aspect-ratio names and a serializable BaseResolution that pairs one of them with a
 * width and height.
 */
using UnityEngine;
using System;

public class ScreenUtils
{
	[Serializable]
	public enum AspectRatio
	{
		RATIO_4_3,
		RATIO_3_2,
		RATIO_16_10,
		RATIO_15_9,
		RATIO_16_9,
	}

	[Serializable]
	public class BaseResolution
	{
		public AspectRatio m_aspectRatio;
		public int m_width;
		public int m_height;
	}
}
