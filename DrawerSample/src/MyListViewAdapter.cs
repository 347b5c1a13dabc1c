/*
 * Supplies rows for an Android list from a list of Person entries, reusing a recycled row view or
 * inflating listview_row, then setting its name text, a per-person image and a fixed arrow image.
 * Person carries the name and drawable id, and an empty event-args type with a matching delegate
 * is declared alongside.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace DrawerSample
{
	public class MyListViewAdapter : BaseAdapter<Person>
	{
		/// <summary>
		/// Held by reference, so Count and the indexer reflect later changes to the caller's list.
		/// </summary>
		List<Person> mItems;
		Context mContext;

		public MyListViewAdapter(Context context, List<Person> items)
		{
			mItems = items;
			mContext = context;
		}

		public override int Count
		{
			get { return mItems.Count; }
		}

		/// <summary>
		/// Position doubles as the id, so ids shift when items move.
		/// </summary>
		public override long GetItemId(int position)
		{
			return position;
		}

		public override Person this[int position]
		{
			get { return mItems[position]; }
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var item = convertView;
			// A recycled row arrives as convertView; inflating only when it is null avoids
			// building a view per call.
			if (item == null)
				item = LayoutInflater.From(mContext).Inflate(Resource.Layout.listview_row, null, false);

			var txtView = item.FindViewById<TextView>(Resource.Id.txtName);
			txtView.Text = mItems[position].FirstName;
			var imgViewBefore = item.FindViewById<ImageView>(Resource.Id.imageView1);
			var imgViewAfter = item.FindViewById<ImageView>(Resource.Id.imageView2);
			// The arrow drawable is resolved by name on every call.
			var imgPic = mContext.Resources.GetIdentifier("arrowright", "drawable", mContext.PackageName);
			imgViewBefore.SetImageResource(mItems[position].ImageResourceId);
			imgViewAfter.SetImageResource(imgPic);
			return item;
		}
	}

	public class Person
	{
		public Person(){}
		public string FirstName { get; set; }

		public int ImageResourceId { get; set; }
	}
	public delegate void ActionBarDrawerChangedEventHandler(object s, ActionBarDrawerEventArgs e);

	public class ActionBarDrawerEventArgs : System.EventArgs
	{
	}

}
