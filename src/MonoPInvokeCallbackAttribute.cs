/*
 * Method-only marker attribute; its constructor ignores the given type.
 */
using UnityEngine;
using System;

[AttributeUsage(AttributeTargets.Method)]
public sealed class MonoPInvokeCallbackAttribute : System.Attribute
{
    public MonoPInvokeCallbackAttribute( Type type ) {}
}
