/*
 * Starts the app's only screen by inflating the Main layout. It then fills that layout's list view
 * with three people, each a first name and a small drawable, shown through MyListViewAdapter.
 */
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Widget;

namespace DrawerSample
{
	[Activity(MainLauncher = true)]
	public class MainActivity : Activity
	{
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			// This must run before FindViewById, since the list view is looked up in the inflated
			// layout.
			SetContentView(Resource.Layout.Main);

			var items = new List<Person>
			{
				new Person { FirstName = "Aang", ImageResourceId = Resource.Drawable.Aang_small },
				new Person { FirstName = "Adam", ImageResourceId = Resource.Drawable.Adam_small },
				new Person { FirstName = "Alex", ImageResourceId = Resource.Drawable.Alex_small },
			};
			var listView = FindViewById<ListView>(Resource.Id.listView1);
			listView.Adapter = new MyListViewAdapter(this, items);
		}
	}
}
