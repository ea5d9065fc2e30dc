using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Facebook.MiniJSON;

//! FBUtil class.
/*!
	This class reads the answers of the Facebook SDK.
*/

public static class FBUtil {

	//! Checks that a result came back without an error.
	public static bool CheckFBResult(FBResult result) {
		return result != null && String.IsNullOrEmpty(result.Error);
	}

	//! Gets the answer of a result, or its entry under key.
	public static bool CheckEntityExistsInResult(FBResult result, out Dictionary<string, object> data, string key=null) {
		data = Json.Deserialize(result.Text) as Dictionary<string, object>;

		if (key != null)
			return CheckEntityExistsInData(data, out data, key);

		return data != null;
	}

	//! Gets the answer of a result if it holds an entry under key.
	public static bool CheckEntityExistsInResultContains(FBResult result, out Dictionary<string, object> data, string key) {
		if (CheckEntityExistsInResult(result, out data) && data.ContainsKey(key))
			return true;

		data = null;
		return false;
	}

	//! Checks if the answer of a result holds an entry under key.
	public static bool CheckResultContains(FBResult result, string key) {
		Dictionary<string, object> data;
		return CheckEntityExistsInResultContains(result, out data, key);
	}

	//! Gets the entry of data under key, or without a key its first entry of that type.
	public static bool CheckEntityExistsInData<T>(Dictionary<string, object> data, out T entity, string key=null) where T : class {
		entity = null;

		if (data == null)
			return false;

		if (key != null) {
			object value;
			if (data.TryGetValue(key, out value))
				entity = value as T;
		}
		else {
			foreach (object value in data.Values) {
				if (value is T) {
					entity = (T)value;
					break;
				}
			}
		}

		return entity != null;
	}

	//! Checks if the user cancelled the dialog.
	public static void CheckCancelledResult(Dictionary<string, object> data, out bool cancelled) {
		object value = null;
		cancelled = data != null && data.TryGetValue("cancelled", out value) && value is bool && (bool)value;
	}

	//! Downloads the file at url and hands it to callback as a result with its texture.
	public static void DownloadCoroutine(string url, FacebookDelegate callback) {
		SocialController.Instance.StartCoroutine(Download(url, callback));
	}

	// Downloads the file at url.
	static IEnumerator Download(string url, FacebookDelegate callback) {
		WWW www = new WWW(url);
		yield return www;

		if (www.error == null)
			callback(new FBResult(www));
	}
}
