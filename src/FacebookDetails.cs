/*
 * Declares two plain holders with public fields: one for an incoming request and one for a
 * friend's ID, first name and image URL.
 */
using UnityEngine;



public class RequestData
{  
		public string SenderName;
		public string SenderID;
		public string AskingFor;
		public string RequestID;
		public bool IsSelected;

}

public class FriendsDetails
{
	public string ID;
	public string FirstName;
	public string ImageURL;
}
