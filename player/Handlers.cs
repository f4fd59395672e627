// The host's part of the scene's Button and EventTrigger components: what a press, release, click,
// drag, pointer enter and pointer exit on an object run.
using System;
using UnityEngine;

public sealed class Handlers : Component
{
    public Action[] Click = new Action[0];
    public Action Down;
    public Action Up;
    public Action Drag;
    public Action Enter;
    public Action Exit;
}
