// Stand-in for GoogleAnalyticsHelper, the component that sent the game's events to the analytics service
// (no service here). It writes each event to the player log and keeps the list of events sent.
using System.Collections.Generic;
using UnityEngine;

public class GoogleAnalyticsHelper : MonoBehaviour
{
    /// <summary>The events sent, as "category/action/value", in order.</summary>
    public List<string> sent = new List<string>();

    public void logEvent(string category, string action, int value)
    {
        string evento = category + "/" + action + "/" + value;
        sent.Add(evento);
        Debug.Log(evento);
    }
}
