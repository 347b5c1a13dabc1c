// Stand-in for Mono.Android's Android.Views: views, and the inflater that makes them from the app's
// Resources/layout/<name>.axml, with the ids that their android:id names.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;

namespace Android.Views
{
	public class View : Java.Lang.Object
	{
		public const int NoId = -1;

		public View(Context context)
		{
			Context = context;
		}

		public Context Context { get; }

		public int Id { get; set; } = NoId;

		public T FindViewById<T>(int id) where T : View
		{
			return (T)FindViewTraversal(id);
		}

		internal virtual View FindViewTraversal(int id)
		{
			return id == Id ? this : null;
		}
	}

	public abstract class ViewGroup : View
	{
		readonly List<View> children = new List<View>();

		protected ViewGroup(Context context) : base(context)
		{
		}

		public int ChildCount
		{
			get { return children.Count; }
		}

		public View GetChildAt(int index)
		{
			return children[index];
		}

		public void AddView(View child)
		{
			children.Add(child);
		}

		internal override View FindViewTraversal(int id)
		{
			return base.FindViewTraversal(id) ?? children.Select(c => c.FindViewTraversal(id)).FirstOrDefault(v => v != null);
		}
	}

	public class LayoutInflater : Java.Lang.Object
	{
		static readonly XNamespace Android = "http://schemas.android.com/apk/res/android";
		readonly Context context;

		LayoutInflater(Context context)
		{
			this.context = context;
		}

		public static LayoutInflater From(Context context)
		{
			return new LayoutInflater(context);
		}

		/// <summary>
		/// Android still uses a non-null root to give the view layout parameters when attachToRoot
		/// is false; this stub ignores root in that case.
		/// </summary>
		public View Inflate(int resource, ViewGroup root, bool attachToRoot)
		{
			var name = context.Resources.GetResourceEntryName(resource);
			var view = CreateView(XDocument.Load(Path.Combine(context.AppDirectory, "Resources", "layout", name + ".axml")).Root);
			if (root == null || !attachToRoot)
				return view;
			root.AddView(view);
			return root;
		}

		View CreateView(XElement element)
		{
			var assembly = typeof(View).Assembly;
			var type = assembly.GetType("Android.Widget." + element.Name.LocalName) ?? assembly.GetType("Android.Views." + element.Name.LocalName, true);
			var view = (View)Activator.CreateInstance(type, context);
			var id = (string)element.Attribute(Android + "id");
			if (id != null)
				view.Id = context.Resources.GetIdentifier(id.Substring(id.IndexOf('/') + 1), "id", context.PackageName);
			foreach (var child in element.Elements())
				((ViewGroup)view).AddView(CreateView(child));
			return view;
		}
	}
}
