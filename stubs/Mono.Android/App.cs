// Stand-in for Mono.Android's Android.App and Android.OS: an activity, its attribute and its start.
using System;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public bool MainLauncher { get; set; }
	}

	public class Activity : Context
	{
		internal View ContentView { get; private set; }

		protected virtual void OnCreate(Bundle savedInstanceState)
		{
		}

		public void SetContentView(int layoutResID)
		{
			ContentView = LayoutInflater.From(this).Inflate(layoutResID, null, false);
		}

		public T FindViewById<T>(int id) where T : View
		{
			return ContentView.FindViewById<T>(id);
		}

		// What the phone does to start an app: create the activity marked MainLauncher and run its OnCreate.
		internal static Activity Launch(Assembly app)
		{
			var type = app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
			var activity = (Activity)Activator.CreateInstance(type);
			activity.OnCreate(null);
			return activity;
		}
	}
}

namespace Android.OS
{
	public sealed class Bundle : Java.Lang.Object
	{
	}
}
