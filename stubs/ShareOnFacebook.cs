// Stand-in for com.example.facebookunity.ShareOnFacebook, the game's Android Java plugin for Facebook (reached
// through AndroidJavaClass by reflection). No Facebook here: each call leaves an answer that verResponse hands over.
using System;
using System.IO;

namespace com.example.facebookunity
{
    public class ShareOnFacebook
    {
        /// <summary>How many friends the invite dialog reports as invited: 0, set only by a test's own code.</summary>
        public static int invitedFriends;

        static ShareOnFacebook shared;
        string response = "";

        ShareOnFacebook()
        {
        }

        /// <summary>The plugin's one instance (the app id is not needed without Facebook).</summary>
        public static ShareOnFacebook instance(string appId)
        {
            if (shared == null) shared = new ShareOnFacebook();
            return shared;
        }

        /// <summary>Answers "cantidad" followed by the number of friends invited.</summary>
        public void inviteFriends()
        {
            response = "cantidad" + invitedFriends;
        }

        /// <summary>Shares the image at path: answers "tipo1" when it exists, "tipo2" (an error) otherwise.</summary>
        public void share(string path, string message)
        {
            response = File.Exists(path) ? "tipo1" : "tipo2";
        }

        /// <summary>The signed-in user's name: the setting FACEBOOK_USER, empty when unset.</summary>
        public string obtenerNombre()
        {
            return Environment.GetEnvironmentVariable("FACEBOOK_USER") ?? "";
        }

        /// <summary>Hands over the last answer and clears it ("" when there is none).</summary>
        public string verResponse()
        {
            string answer = response;
            response = "";
            return answer;
        }
    }
}
