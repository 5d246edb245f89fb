/*
 * Serializable holder for one user's nickname, id, text score, rank and self flag; LogShow logs
 * all but the flag.
 */
using System;

[Serializable]
public class AldeniaUserInfo
{
	public string nickName = "--";

	public string userId = "";

	public string score = "0";

	public int rank;

	public bool mySelf;

	public void LogShow()
	{
		Log.d("nickName:" + nickName + " userId:" + userId + " rank:" + rank + " score:" + score);
	}
}
