/*
 * Tells the type manager how to map Java classes in two subpackages to managed types.
 * RegisterPackages pairs each package path with a lookup function. Each lookup builds its
 * package's "java/name:Managed.Name" table on first use, finds the entry for the requested Java
 * class, and loads the managed type by name.
 */
using System;

namespace Java.Interop {

	internal class __TypeRegistrations {

		static string[]? package_io_caltatec_croppingview_cropwindow_edge_mappings;
		static string[]? package_io_caltatec_croppingview_cropwindow_handle_mappings;

		public static void RegisterPackages ()
		{
			global::Java.Interop.TypeManager.RegisterPackages (
					new string[] {
						"io/caltatec/croppingview/cropwindow/edge",
						"io/caltatec/croppingview/cropwindow/handle",
					},
					new Converter<string, Type?>[] {
						lookup_io_caltatec_croppingview_cropwindow_edge_package,
						lookup_io_caltatec_croppingview_cropwindow_handle_package,
					});
		}

		/// <summary>
		/// Returns null both when the Java name has no entry and when Type.GetType cannot resolve
		/// the managed name it maps to.
		/// </summary>
		static Type? Lookup (string[] mappings, string javaType)
		{
			var managedType = global::Java.Interop.TypeManager.LookupTypeMapping (mappings, javaType);
			if (managedType == null)
				return null;
			return Type.GetType (managedType);
		}

		static Type? lookup_io_caltatec_croppingview_cropwindow_edge_package (string klass)
		{
			// Built on first use and then reused. Two threads racing here would each build an
			// identical array, so either result works.
			if (package_io_caltatec_croppingview_cropwindow_edge_mappings == null) {
				package_io_caltatec_croppingview_cropwindow_edge_mappings = new string[] {
					"io/caltatec/croppingview/cropwindow/edge/Edge:IO.Caltatec.Croppingview.Cropwindow.Edge.EdgeCls",
				};
			}

			return Lookup (package_io_caltatec_croppingview_cropwindow_edge_mappings, klass);
		}

		static Type? lookup_io_caltatec_croppingview_cropwindow_handle_package (string klass)
		{
			if (package_io_caltatec_croppingview_cropwindow_handle_mappings == null) {
				package_io_caltatec_croppingview_cropwindow_handle_mappings = new string[] {
					"io/caltatec/croppingview/cropwindow/handle/Handle:IO.Caltatec.Croppingview.Cropwindow.Handle.HandleCls",
				};
			}

			return Lookup (package_io_caltatec_croppingview_cropwindow_handle_mappings, klass);
		}
	}
}
