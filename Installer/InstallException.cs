/*
 * Exception type with only a parameterless constructor, carrying no message or data of its own.
 */
using System;

internal sealed class InstallException : Exception
{
    public InstallException()
    {
    }
}
