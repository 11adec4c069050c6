/*
 * Registers a resolver that turns Java class names in package com/pelralor/text into managed
 * types, using a name table built on the first lookup.
 */
namespace Java.Interop {

	internal class __TypeRegistrations {
		private static string[] package_com_pelralor_text_mappings;
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (new[] { "com/pelralor/text" }, new System.Converter<string, System.Type>[] { lookup_com_pelralor_text_package });
		}

		static System.Type Lookup (string[] mappings, string javaType)
		{
			// Yields null when the table has no entry for javaType, or when Type.GetType cannot
			// load the mapped name.
			string assemblyQualifiedName = TypeManager.LookupTypeMapping (mappings, javaType);
			if (assemblyQualifiedName == null) return null;
			return System.Type.GetType (assemblyQualifiedName);
		}

		static System.Type lookup_com_pelralor_text_package (string klass)
		{
			if (package_com_pelralor_text_mappings == null) {
				// Each entry is JavaName:ManagedName; the Java nested class
				// StringDocumentLayout$Unit maps to StringDocumentLayout/UnitClass.
				package_com_pelralor_text_mappings = new[] {
					"com/pelralor/text/StringDocumentLayout$Unit:Com.Pelralor.Text.StringDocumentLayout/UnitClass"
				};
			}
			return Lookup (package_com_pelralor_text_mappings, klass);
		}
	}
}
