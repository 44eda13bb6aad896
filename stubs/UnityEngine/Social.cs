// Stand-in for Unity's Social API, the Game Center sign-in service, which is not rebuilt here:
// no account can sign in, so Authenticate always answers false.
using System;

namespace UnityEngine
{
	public static class Social
	{
		public static readonly LocalUser localUser = new LocalUser();
	}

	public class LocalUser
	{
		public void Authenticate(Action<bool> callback) { callback(false); }
	}
}
