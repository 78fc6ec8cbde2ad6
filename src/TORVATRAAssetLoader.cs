/*
 * Downloads one asset bundle through a Corountine and reports LOAD_COMPLETE or LOAD_FAIL depending
 * on done. LoadAssetBundle starts the download. On success, data keeps the raw bytes and
 * GetAssetBundle returns the bundle.
 */
using Foundation.Utils;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


using ValnoZa;


public class TORVATRAAssetLoader : EventDispatcher
{

	public bool done = false;
	public byte[] data;
	protected string localPath;
	protected AssetBundle ab;

	protected Corountine<WWW> m_coroutine;

	public TORVATRAAssetLoader()
	{
	}

	public string GetPath()
	{
		return localPath;
	}

	public AssetBundle GetAssetBundle()
	{
		return ab;
	}

	public void LoadAssetBundle(string localFile)
	{
		localPath = localFile;
		done = false;
		m_coroutine = new Corountine<WWW> (LoadFile (localFile), onLoading, onFinished);
		m_coroutine.Step = 100;
		m_coroutine.Start ();
	}

	private void onLoading (WWW www)
	{
	}	
	
	private void onFinished ()
	{
		int eventID = done ? AssetLoaderEvent.LOAD_COMPLETE : AssetLoaderEvent.LOAD_FAIL;
		GameEvent completeEvent = new GameEvent(eventID, this);
		TriggerEvent(completeEvent);
	}

	public void UnLoad()
	{
		done = false;
		// Passing true also unloads objects loaded from the bundle. ab is null if no load
		// succeeded, and this then throws.
		ab.Unload(true);
	}

	IEnumerator<WWW> LoadFile (string localFile)
	{
		string filePath = UrlManager.GetFullDataPath(localFile, true);
		
		WWW www = new WWW (filePath);
		yield return www;	
		if (string.IsNullOrEmpty (www.error) )
		{
		}
		else
		{
			// Ends early and leaves done false.
			yield break;
		}
		while (!www.isDone)
		{
			yield return null;
		}
		
		if (string.IsNullOrEmpty (www.error))
		{			
			data = www.bytes;
			// The bundle is built from the downloaded bytes, and done is set only after that
			// succeeds.
			ab = AssetBundle.CreateFromMemoryImmediate(data);
			done = true;
		}
	}
	
}
