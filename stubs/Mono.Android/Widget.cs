// Stand-in for Mono.Android's Android.Widget: the adapters and the widgets that the app's layouts name.
using Android.Content;
using Android.Views;

namespace Android.Widget
{
	public interface IAdapter
	{
		int Count { get; }

		View GetView(int position, View convertView, ViewGroup parent);
	}

	public interface IListAdapter : IAdapter
	{
	}

	public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
	{
		public abstract int Count { get; }

		public abstract long GetItemId(int position);

		public abstract View GetView(int position, View convertView, ViewGroup parent);
	}

	public abstract class BaseAdapter<T> : BaseAdapter
	{
		public abstract T this[int position] { get; }
	}

	public class TextView : View
	{
		public TextView(Context context) : base(context)
		{
		}

		public string Text { get; set; }
	}

	public class ImageView : View
	{
		public ImageView(Context context) : base(context)
		{
		}

		// The drawable id last set; 0 shows nothing.
		internal int ImageResource { get; private set; }

		public void SetImageResource(int resId)
		{
			ImageResource = resId;
		}
	}

	public class LinearLayout : ViewGroup
	{
		public LinearLayout(Context context) : base(context)
		{
		}
	}

	/// <summary>
	/// Android's AdapterView throws UnsupportedOperationException on addView; this stub ListView
	/// inherits a working AddView from ViewGroup.
	/// </summary>
	public class ListView : ViewGroup
	{
		public ListView(Context context) : base(context)
		{
		}

		public IListAdapter Adapter { get; set; }
	}
}
