using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Text files for the local world save.
/// </summary>
[Serializable]
public class FileOperations : MonoBehaviour
{
	/// <summary>
	/// Replaces the whole file with text.
	/// </summary>
	public static void WriteToFile(string path, string text)
	{
		File.WriteAllText(path, text);
	}
	
	/// <summary>
	/// The file's text, or null when there is no such file.
	/// </summary>
	public static string ReadFile(string path)
	{
		if (!File.Exists(path))
		{
			return null;
		}
		return File.ReadAllText(path);
	}
}
