/*
 * Returns the device's unique identifier, and works out its digest and hash lazily, caching each
 * so it is computed once per run.
 */
using UnityEngine;

public class DeviceId  {


	
	
	/// <summary>
	/// -1 marks the hash as not yet computed.
	/// </summary>
	static int cachedIdHash = -1;
	
	
	static string cachedIdDigest;
	
	 
	public static string getId() {
		return SystemInfo.deviceUniqueIdentifier;
	}
	
	
	
	public static string getDigest() {
		if(cachedIdDigest==null)
		{
			cachedIdDigest= Futilities.getDigest(SystemInfo.deviceUniqueIdentifier);

		}
		return  cachedIdDigest;
	}
	
	
	public static int getHash()
	{
		if(cachedIdHash==-1) 
		{
			
			cachedIdHash = Futilities.getHash(SystemInfo.deviceUniqueIdentifier);
			
		}
		return cachedIdHash;
		
	}
	
	
}
