/*
 * Holds a string-keyed dictionary of values, which is filled with defaults, overlaid from a local
 * file and then from a remote source, and written back to disk. init must run first to set
 * filePath, and update must then be polled until the remote load finishes. File access is skipped
 * in the web player.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
 
public class YatzySaveData
{
	
	public string filePath;
	public string remoteSource;
	public string name = "NOT_ASSIGNED";
	
	public Dictionary<string,object> data;
	
	 
	
	private RemoteLoader remoteLoader;
	
	
	public YatzySaveData()
	{
		data = new Dictionary<string,object>();
	}
	
	public List<string> getKeys()
	{
		// Returns a copy, so callers may change data while walking the list.
		List<string> list = new List<string>(data.Keys);
		return list;
	}
	
	
	public void setDouble(string k,double v)
	{
		data[k] = v;
	}
	
	public double getDouble(string k)
	{
	 
		// Convert accepts any numeric type stored under the key; a missing key throws.
		return Convert.ToDouble(data[k]);
	}
	
	
	public void setLong(string k,long v)
	{
		data[k] = v;
	}
	
	
	
	public long getLong(string k)
	{
		 	
		return Convert.ToInt64(data[k]);
	}
	
	 
	public virtual void setAllDefaultValues()
	{
	}
	
	
	public virtual void printAllValues()
	{
	}
	
	
	public void save()
	{
		if (Application.isWebPlayer == true)
			return;
		
		Futilities.saveDictionary(data, filePath);
	}
	
	
	
	public void load(string fileName)
	{
		
		if (Application.isWebPlayer == true)
			return;
		
		
		// A missing file is created from the values set so far.
		if( !Futilities.fileExists(fileName))
		{
			save();
			return;
		}
		
		data = Futilities.loadDictionary(data, fileName);
	}
	
	
	
	
	public void loadRemote(string remoteSource)
	{
	
		this.remoteSource = remoteSource;
 
		remoteLoader = new RemoteLoader();
		remoteLoader.Load(remoteSource);
	}
	
	
	public void reloadRemote()
	{
		if(remoteSource!=null)
			loadRemote(remoteSource);
	}
	
	
	public void init(string name,string fileName,string remoteSource)
	{

		this.name = name;
		filePath = Futilities.getFilePath(fileName);
		
		Debug.Log("FILENAME = " + filePath);
		
		
		this.remoteSource = remoteSource;
		
		setAllDefaultValues();
		
		load(filePath);

		
		if(remoteSource!=null)
		loadRemote(remoteSource);

	}
	
	public void update()
	{
		
		if (remoteLoader != null)
		{
			if (remoteLoader.IsDone())
			{
				if( !remoteLoader.HasFailed())
				{
					string response = remoteLoader.GetText();
					
					Dictionary<string, object> remoteValues = Futilities.parseDictionary(response);
					
					data = Futilities.mergeDictionaries(data,remoteValues);
					
					save();
				}

				 
				// The loader is cleared whether or not the load failed, so later update calls do
				// nothing until loadRemote runs again.
				remoteLoader = null;
				printAllValues();
			}
		}
		
	}
	

}
