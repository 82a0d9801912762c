/*
 * Serializable record pairing a text string with start and end times.
 */
using System;

[Serializable]
public class JMessageData
{
	public string str;

	public float startTime;

	public float endTime;
}
