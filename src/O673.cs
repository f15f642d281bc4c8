using System;
using System.Collections.Generic;
using UnityEngine;
 
public class O673
{
	
	public string O674;
	public string O675;
	public string O677 = "NOT_ASSIGNED";
	
	public Dictionary<string,object> O678;
	
	 
	
	private O1096 remoteLoader;
	
	
	public O673()
	{
		O678 = new Dictionary<string,object>();
	}
	
	public List<string> O679()
	{
		List<string> list = new List<string>(O678.Keys);
		return list;
	}
	
	
	public void O680(string k,double v)
	{
		O678[k] = v;
	}
	
	public double O683(string k)
	{
	 
		// Throws if the key is absent; Convert handles values stored as other numeric types.
		return Convert.ToDouble(O678[k]);
	}
	
	
	public void O685(string k,long v)
	{
		O678[k] = v;
	}
	
	
	
	public long O688(string k)
	{
		 	
		return Convert.ToInt64(O678[k]);
	}
	
	 
	public virtual void setAllDefaultValues()
	{
	}
	
	
	public virtual void printAllValues()
	{
	}
	
	
	public void O690()
	{
		if (Application.isWebPlayer == true)
			return;
		
		Futilities.saveDictionary(O678, O674);
	}
	
	
	
	public void O691(string fileName)
	{
		
		if (Application.isWebPlayer == true)
			return;
		
		
		if( !Futilities.fileExists(fileName))
		{
			// With no saved file, the current defaults are written out at once.
			O690();
			return;
		}
		
		// Values loaded from the file are merged with the defaults already set, so keys the file
		// lacks keep their defaults.
		O678 = Futilities.loadDictionary(O678, fileName);
	}
	
	
	
	
	public void O693(string remoteSource)
	{
	
		O675 = remoteSource;
 
		remoteLoader = new O1096();
		remoteLoader.O1100(remoteSource);
	}
	
	
	public void O695()
	{
		if(O675!=null)
			O693(O675);
	}
	
	
	public void init(string name,string fileName,string remoteSource)
	{

		O677 = name;
		O674 = Futilities.getFilePath(fileName);
		
		Debug.Log("FILENAME = " + O674);
		
		
		O675 = remoteSource;
		
		// Order: defaults, then the local file, then the remote load, so each later source
		// overrides the earlier one.
		setAllDefaultValues();
		
		O691(O674);

		
		if(remoteSource!=null)
		O693(remoteSource);

	}
	
	/// <summary>
	/// Meant to be polled; after the load finishes, the loader is dropped whether it failed or not,
	/// so this runs once per load.
	/// </summary>
	public void O699()
	{
		
		if (remoteLoader != null)
		{
			if (remoteLoader.O1102())
			{
				if( !remoteLoader.O1103())
				{
					string response = remoteLoader.O1105();
					
					Dictionary<string, object> remoteValues = Futilities.parseDictionary(response);
					
					// Remote values are merged and saved locally right away, so they last across
					// restarts.
					O678 = Futilities.mergeDictionaries(O678,remoteValues);
					
					O690();
				}

				 
				remoteLoader = null;
				printAllValues();
			}
		}
		
	}
	

}
