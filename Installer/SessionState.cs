/*
 * Static holder for a session duration that starts at zero and a private cookie collection that
 * starts as null.
 */
using System;
using System.Security.Cryptography;

public static class SessionState
{
    public static TimeSpan Duration;
    private static System.Net.CookieCollection cookies;

    static SessionState()
    {
        Duration = new TimeSpan(0L);
        cookies = null;
    }
}
