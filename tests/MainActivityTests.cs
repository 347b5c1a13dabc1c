using Android.App;
using Android.Views;
using Android.Widget;
using DrawerSample;
using Xunit;

namespace Tests
{
	public class MainActivityTests
	{
		static ListView Launch()
		{
			var activity = Activity.Launch(typeof(MainActivity).Assembly);
			Assert.IsType<MainActivity>(activity);
			return activity.FindViewById<ListView>(Resource.Id.listView1);
		}

		static void AssertRow(View row, string name, int picture)
		{
			Assert.Equal(name, row.FindViewById<TextView>(Resource.Id.txtName).Text);
			Assert.Equal(picture, row.FindViewById<ImageView>(Resource.Id.imageView1).ImageResource);
			Assert.Equal(Resource.Drawable.arrowRight, row.FindViewById<ImageView>(Resource.Id.imageView2).ImageResource);
		}

		[Fact]
		public void ListShowsEachSkinWithItsPictureAndTheArrow()
		{
			var list = Launch();
			Assert.Equal(3, list.Adapter.Count);
			AssertRow(list.Adapter.GetView(0, null, list), "Aang", Resource.Drawable.Aang_small);
			AssertRow(list.Adapter.GetView(1, null, list), "Adam", Resource.Drawable.Adam_small);
			AssertRow(list.Adapter.GetView(2, null, list), "Alex", Resource.Drawable.Alex_small);
		}

		[Fact]
		public void RecycledRowIsFilledWithTheNewItem()
		{
			var list = Launch();
			var row = list.Adapter.GetView(0, null, list);
			// Assert.Same shows that the adapter returns the row it was given instead of inflating
			// a new one.
			Assert.Same(row, list.Adapter.GetView(2, row, list));
			AssertRow(row, "Alex", Resource.Drawable.Alex_small);
		}
	}
}
