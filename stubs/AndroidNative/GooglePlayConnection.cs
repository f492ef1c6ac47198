// Stand-in for the Android plugin and Google Play games services: signing in. Google's sign-in is
// not rebuilt; connect() signs the player in at once.
using System;

public class GooglePlayConnectionResult
{
	public bool IsSuccess;
	public int code;
}

public class GooglePlayConnection : SA_Singleton<GooglePlayConnection>
{
	public static GPConnectionState state = GPConnectionState.STATE_DISCONNECTED;

	public static event Action<GooglePlayConnectionResult> ActionConnectionResultReceived;

	public void connect()
	{
		if (state == GPConnectionState.STATE_CONNECTED)
			return;
		state = GPConnectionState.STATE_CONNECTED;
		SA_Singleton<GooglePlayManager>.instance.player = new GooglePlayer();
		if (ActionConnectionResultReceived != null)
			ActionConnectionResultReceived(new GooglePlayConnectionResult { IsSuccess = true, code = 0 });
		dispatch("player_connected", null);
	}

	public void disconnect()
	{
		state = GPConnectionState.STATE_DISCONNECTED;
		SA_Singleton<GooglePlayManager>.instance.player = null;
		dispatch("player_disconnected", null);
	}
}
