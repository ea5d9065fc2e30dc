using UnityEngine;
using System.IO;

//! Storage class.
/*!
	This class keeps files in the application's persistent data folder.
*/

public static class Storage {

	//! The storage folder.
	public static string Path {
		get {
			return Application.persistentDataPath;
		}
	}

	//! Saves bytes under name and returns the file's full path.
	public static string Save(string name, byte[] bytes) {
		string path = System.IO.Path.Combine(Path, name);
		File.WriteAllBytes(path, bytes);
		return path;
	}

	//! Loads the bytes saved under name.
	public static byte[] Load(string name) {
		return File.ReadAllBytes(System.IO.Path.Combine(Path, name));
	}

	//! Checks if a file is saved under name.
	public static bool Contains(string name) {
		return File.Exists(System.IO.Path.Combine(Path, name));
	}

	//! Deletes the file saved under name.
	public static void Delete(string name) {
		File.Delete(System.IO.Path.Combine(Path, name));
	}

	//! Encodes a texture as PNG bytes.
	public static byte[] EncodeTexture2D(Texture2D texture) {
		return texture.EncodeToPNG();
	}
}
