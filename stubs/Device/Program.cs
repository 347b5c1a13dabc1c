// Stand-in for the phone: starts the app as Android does (the activity marked MainLauncher, its
// OnCreate) and prints its screen as text: each view with the name of its id, a TextView's text, an
// ImageView's drawable, and a ListView's rows as its adapter makes them.
using System;
using System.Reflection;
using Android.App;
using Android.Views;
using Android.Widget;

namespace Device
{
	static class Program
	{
		static void Main()
		{
			var activity = Activity.Launch(Assembly.Load("DrawerSample"));
			Console.WriteLine(activity.GetType().FullName + " (" + activity.PackageName + ")");
			Print(activity.ContentView, "  ");
		}

		static void Print(View view, string indent)
		{
			var line = indent + view.GetType().Name;
			if (view.Id != View.NoId)
				line += " " + Name(view, view.Id);
			if (view is TextView text)
				line += ": \"" + text.Text + "\"";
			if (view is ImageView image)
				line += ": " + (image.ImageResource == 0 ? "none" : Name(view, image.ImageResource));
			Console.WriteLine(line);

			if (view is ListView list)
			{
				for (int i = 0; i < list.Adapter.Count; i++)
				{
					Console.WriteLine(indent + "  row " + i);
					Print(list.Adapter.GetView(i, null, list), indent + "    ");
				}
			}
			else if (view is ViewGroup group)
			{
				for (int i = 0; i < group.ChildCount; i++)
					Print(group.GetChildAt(i), indent + "  ");
			}
		}

		static string Name(View view, int id)
		{
			return view.Context.Resources.GetResourceEntryName(id);
		}
	}
}
