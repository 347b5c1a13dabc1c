// Stand-in for Mono.Android's Android.Content and Android.Content.Res. The app's resources are its own
// files: the manifest and Resources/ copied beside its assembly, and its generated Resource class.
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content.Res;

namespace Android.Content
{
	public abstract class Context : Java.Lang.Object
	{
		Resources resources;
		string packageName;

		public Resources Resources
		{
			get { return resources ?? (resources = new Resources(this)); }
		}

		public string PackageName
		{
			get { return packageName ?? (packageName = (string)XDocument.Load(Path.Combine(AppDirectory, "AndroidManifest.xml")).Root.Attribute("package")); }
		}

		internal string AppDirectory
		{
			get { return Path.GetDirectoryName(GetType().Assembly.Location); }
		}
	}
}

namespace Android.Content.Res
{
	public class Resources : Java.Lang.Object
	{
		readonly Context context;
		readonly Type[] table;

		internal Resources(Context context)
		{
			this.context = context;
			table = context.GetType().Assembly.GetTypes().First(t => t.Name == "Resource" && t.IsDefined(typeof(GeneratedCodeAttribute), false)).GetNestedTypes();
		}

		// The build hands aapt each resource name lowercased, so a name is found whatever its case.
		public int GetIdentifier(string name, string defType, string defPackage)
		{
			if (defPackage != context.PackageName)
				return 0;
			var type = table.FirstOrDefault(t => string.Equals(t.Name, defType, StringComparison.OrdinalIgnoreCase));
			var field = type?.GetFields().FirstOrDefault(f => IsId(f) && string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
			return field == null ? 0 : (int)field.GetRawConstantValue();
		}

		public string GetResourceEntryName(int resid)
		{
			return table.SelectMany(t => t.GetFields()).First(f => IsId(f) && (int)f.GetRawConstantValue() == resid).Name;
		}

		static bool IsId(FieldInfo field)
		{
			return field.IsLiteral && field.FieldType == typeof(int);
		}
	}
}
