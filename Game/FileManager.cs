/*
 * Static load and save entry points for LevelData tied to a Match3 state, sharing a static
 * resourcePath that starts null.
 */
using UnityEngine;

public class FileManager {
	
	public FileManager(){
	}
	
	public static string resourcePath = null;
	public static void Load(string filename, string path, ref Match3 mainState, ref LevelData o, ref string types){
	}
	
	public static void Load(string filename, ref Match3 mainState, ref LevelData o, out string types){
		// An out parameter must be assigned before returning, so types starts as null.
		types = null;
	}
	
	public static void Save(string filename, ref Match3 mainState, ref LevelData data){
	}
}
