/*
 * Lets an implementer receive a save callback and a load callback to register.
 */
using System;
using UnityEngine;

public interface IBundle
{
    void RegestedEvent(Action save, Action load);
}
