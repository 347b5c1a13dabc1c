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
			SetContentView(Resource.Layout.Main);

			var items = new List<Person>
			{
				new Person { FirstName = "Aang", imageViews = Resource.Drawable.Aang_small },
				new Person { FirstName = "Adam", imageViews = Resource.Drawable.Adam_small },
				new Person { FirstName = "Alex", imageViews = Resource.Drawable.Alex_small },
			};
			var listView = FindViewById<ListView>(Resource.Id.listView1);
			listView.Adapter = new MyListViewAdapter(this, items);
		}
	}
}
