/*
 * Appends a number and a newline to Levels.txt in the persistent data path, creating the file if
 * it is absent.
 */
using System;
using System.IO;
using UnityEngine;

public class ReadWriteFile
{
	//NewlyUnlockedLineNumber
	public static void  NewlyUnlockedLineNumber (int lineNumber)
	{
		File.AppendAllText(Path.Combine(Application.persistentDataPath, "Levels.txt"), lineNumber + Environment.NewLine);
	}
}
