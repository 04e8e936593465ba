// The Android system's part of starting the app: MainActivity with the launcher intent, or, given
// a file, with the ACTION_VIEW intent that opening a .tfsbackup file sends. The page on screen and
// each alert show on the console; alerts are answered on standard input.
using System;
using Android.App;
using Android.Content;
using Android.OS;
using DrabeTro.Droid;

var intent = args.Length > 0
    ? new Intent(Intent.ActionView, Android.Net.Uri.FromFile(new Java.IO.File(args[0])))
    : new Intent(Intent.ActionMain);
var activity = new MainActivity { Intent = intent };
var system = new Instrumentation();
system.CallActivityOnCreate(activity, null);
system.CallActivityOnStart(activity);
system.CallActivityOnResume(activity);
Looper.Loop(() => false, TimeSpan.FromSeconds(1));
system.CallActivityOnPause(activity);
Looper.Loop(() => false, TimeSpan.FromMilliseconds(200));
system.CallActivityOnDestroy(activity);
