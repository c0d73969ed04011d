/*
 * Turns a JSON login answer into a ZSLoginData object by parsing it into a dictionary and copying
 * the accountId, nickName and error entries.
 */
using Prime31;
using System.Collections.Generic;

[System.Serializable]
public class ZSLoginData
{
	public string accountId;
	public string nickName;
	public string error;
	
	public static ZSLoginData loginDataFromJson( string json )
	{
		return loginDataFromDictionary( JsonExtensions.dictionaryFromJson( json ) );
	}
	

	/// <summary>
	/// Each key is copied only when present, through ToString; missing keys leave the field null,
	/// so {"error":"x"} yields an object with only error set.
	/// </summary>
	private static ZSLoginData loginDataFromDictionary( Dictionary<string,object> ht )
	{
		var loginData = new ZSLoginData();
		if( ht.ContainsKey( "accountId" ) )
			loginData.accountId = ht["accountId"].ToString();

		if( ht.ContainsKey( "error" ) )
			loginData.error = ht["error"].ToString();
		if( ht.ContainsKey( "nickName" ) )
			loginData.nickName = ht["nickName"].ToString();
		
		return loginData;
	}
	

	public override string ToString()
	{
		return string.Format( "<ZSLoginData>\naccountId: {0}\nerror: {1}\nnickName: {2}",
		                     accountId, error, nickName);
	}
	
}
