/*
 * Static index of project resources, grouped into nested classes. Each leaf class builds a
 * read-only IResource list in its static constructor. GetContents returns that list, and
 * GetContentsRecursive copies it once into a new List and caches it. The generic overloads filter
 * either list by Unity type through TypeSafeUtil.GetResourcesOfType, and the unload methods pass a
 * list to TypeSafeUtil.UnloadAll. Only German holds an entry, an AudioClip at "German/hello";
 * every other list is empty. Multiple_Cell_Type_Demo is split into two partial declarations within
 * this file.
 */
using UnityEngine;
using System.Collections.Generic;
using TypeSafe;

public sealed partial class SRResources {
	public sealed partial class Multiple_Cell_Type_Demo {
		/// <summary>
		/// The first call copies GetContents into a new list and caches it; every later call
		/// returns that same instance, so all callers share one mutable List.
		/// </summary>
		public static System.Collections.Generic.IList<TypeSafe.IResource>
		GetContentsRecursive() {
			if(__ts_internal_recursiveLookupCache != null) {
				return __ts_internal_recursiveLookupCache;
			}

			var tsInternal = new System.Collections.Generic.List<TypeSafe.IResource>();
			tsInternal.AddRange(GetContents());
			__ts_internal_recursiveLookupCache = tsInternal;
			return __ts_internal_recursiveLookupCache;
		}
		/// <summary>
		/// Filters the direct contents down to entries of type TResource through TypeSafeUtil.
		/// </summary>
		public static
		System.Collections.Generic.List<TypeSafe.Resource<TResource>>
		GetContents<TResource>()
		where TResource:UnityEngine.Object {
			return TypeSafeUtil.GetResourcesOfType<TResource>(
				GetContents());
		}

		/// <summary>
		/// Applies the same type filter to the cached recursive list instead of the direct one.
		/// </summary>
		public static System.Collections
			.Generic.List<TypeSafe.Resource<TResource>>
		GetContentsRecursive<TResource>()
		where TResource:UnityEngine.Object {
			return TypeSafeUtil.GetResourcesOfType<TResource>(
				GetContentsRecursive());
		}

		/// <summary>
		/// Passes the direct list to TypeSafeUtil.UnloadAll; the list here is empty, so nothing is
		/// handed over.
		/// </summary>
		public static void
		UnloadAll() {
			TypeSafeUtil.UnloadAll(GetContents());
		}

		/// <summary>
		/// Declared without an access modifier, so it is private to this class; it unloads whatever
		/// the recursive list holds.
		/// </summary>
		void UnloadAllRecursive() {
			TypeSafeUtil.UnloadAll(GetContentsRecursive());
		}
	}

	public sealed class German {
		/// <summary>
		/// Assigned once by the static constructor and wrapped in ReadOnlyCollection, so callers
		/// cannot add or remove entries.
		/// </summary>
		private static System.Collections.Generic.IList<TypeSafe.IResource>
			__ts_internal_resources;

		/// <summary>
		/// Stays null until GetContentsRecursive first runs, which is how that method knows to
		/// build the copy.
		/// </summary>
		private static System.Collections.Generic.IList<TypeSafe.IResource>
			__ts_internal_recursiveLookupCache = null;

		/// <summary>
		/// Index 0 is the only entry and is created as Resource&lt;AudioClip&gt;, so the cast
		/// holds; reordering the array would break it.
		/// </summary>
		public static TypeSafe.Resource<AudioClip> hello {
			get {
				return (TypeSafe.Resource<AudioClip>)__ts_internal_resources[0];
			}
		}

		private German() {
		}

		/// <summary>
		/// Runs once before the class is first used, building the single-entry list with name
		/// "hello" and path "German/hello".
		/// </summary>
		static
		German() {
			__ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(new TypeSafe.IResource[] {
new TypeSafe.Resource<UnityEngine.AudioClip>(@"hello","German/hello")});
		}

		/// <summary>
		/// Returns the read-only list itself, not a copy.
		/// </summary>
		public static
		System.Collections.Generic.IList<TypeSafe.IResource>
		GetContents() {
			return __ts_internal_resources;
		}

		/// <summary>
		/// No nested classes contribute here, so the cached list holds the same single entry as
		/// GetContents.
		/// </summary>
		public static
		System.Collections.Generic.IList<TypeSafe.IResource>
		GetContentsRecursive() {
			if(__ts_internal_recursiveLookupCache != null) {
				return __ts_internal_recursiveLookupCache;
			}

			var tsInternal = new System.Collections.Generic.List<TypeSafe.IResource>();
			tsInternal.AddRange(GetContents());
			__ts_internal_recursiveLookupCache = tsInternal;
			return __ts_internal_recursiveLookupCache;
		}

		/// <summary>
		/// Type-filtered view of the one-entry list, produced by TypeSafeUtil.GetResourcesOfType.
		/// </summary>
		public static
		System.Collections.Generic.List<TypeSafe.Resource<TResource>>
		GetContents<TResource>()
		where TResource : UnityEngine.Object {
			return TypeSafeUtil.GetResourcesOfType<TResource>(
				GetContents());
		}

		public static System.Collections
			.Generic.List<TypeSafe.Resource<TResource>>
		GetContentsRecursive<TResource>()
		where TResource : UnityEngine.Object {
			return TypeSafeUtil.GetResourcesOfType<TResource>(
				GetContentsRecursive());
		}

		public static
		void
		UnloadAll() {
			// Hands the one-entry list to TypeSafeUtil.UnloadAll.
			TypeSafeUtil.UnloadAll(GetContents());
		}

		void UnloadAllRecursive() {
			TypeSafeUtil.UnloadAll(GetContentsRecursive());
		}
	}

	public sealed partial class Multiple_Cell_Type_Demo {
		/// <summary>
		/// Second part of this partial class, holding the storage and static constructor that the
		/// methods in the first part rely on.
		/// </summary>
		private static System.Collections.Generic.IList<TypeSafe.IResource>
			__ts_internal_resources;

		private static System.Collections.Generic.IList<TypeSafe.IResource>
			__ts_internal_recursiveLookupCache = null;

		static
		Multiple_Cell_Type_Demo() {
			// An empty read-only list, so GetContents and everything built on it see zero entries.
			__ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(new TypeSafe.IResource[0]);
		}

		public static
		System.Collections.Generic.IList<TypeSafe.IResource>
		GetContents() {
			return __ts_internal_resources;
		}
	}

	public sealed partial class ShowBus {
		public sealed partial class Materials {
			/// <summary>
			/// Materials, uteImgs and uteUI each follow the same pattern, with an empty list and a
			/// lazily built recursive cache.
			/// </summary>
			private static System.Collections.Generic.IList<TypeSafe.IResource>
				__ts_internal_resources;

			private static System.Collections.Generic.IList<TypeSafe.IResource>
				__ts_internal_recursiveLookupCache = null;

			static
			Materials() {
				__ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(new TypeSafe.IResource[0]);
			}

			public static
			System.Collections.Generic.IList<TypeSafe.IResource>
			GetContents() {
				return __ts_internal_resources;
			}

			public static
			System.Collections.Generic.IList<TypeSafe.IResource>
			GetContentsRecursive() {
				// A null check is the only guard, so the cache is built on the first call and
				// reused after that.
				if(__ts_internal_recursiveLookupCache != null) {
					return __ts_internal_recursiveLookupCache;
				}

				var tsInternal = new System.Collections.Generic.List<TypeSafe.IResource>();
				tsInternal.AddRange(GetContents());
				__ts_internal_recursiveLookupCache = tsInternal;
				return __ts_internal_recursiveLookupCache;
			}
		}
	}

	public sealed partial class uteForEditor {
		public sealed partial class uteImgs {
			static
			uteImgs() {
				// An empty list, so both GetContents and the cached recursive copy hold zero
				// entries.
				__ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(new TypeSafe.IResource[0]);
			}

			public static
			System.Collections.Generic.IList<TypeSafe.IResource>
			GetContents() {
				return __ts_internal_resources;
			}

			public static
			System.Collections.Generic.IList<TypeSafe.IResource>
			GetContentsRecursive() {
				if(__ts_internal_recursiveLookupCache != null) {
					return __ts_internal_recursiveLookupCache;
				}

				var tsInternal = new System.Collections.Generic.List<TypeSafe.IResource>();
				tsInternal.AddRange(GetContents());
				__ts_internal_recursiveLookupCache = tsInternal;
				return __ts_internal_recursiveLookupCache;
			}
		}

		public sealed partial class uteUI {
			private static System.Collections.Generic.IList<TypeSafe.IResource>
				__ts_internal_resources;

			private static System.Collections.Generic.IList<TypeSafe.IResource>
				__ts_internal_recursiveLookupCache = null;

			static
			uteUI() {
				// An empty list, so the recursive copy built below is also empty.
				__ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(new TypeSafe.IResource[0]);
			}

			public static
			System.Collections.Generic.IList<TypeSafe.IResource>
			GetContents() {
				return __ts_internal_resources;
			}

			public static
			System.Collections.Generic.IList<TypeSafe.IResource>
			GetContentsRecursive() {
				if(__ts_internal_recursiveLookupCache != null) {
					return __ts_internal_recursiveLookupCache;
				}

				var tsInternal = new System.Collections.Generic.List<TypeSafe.IResource>();
				tsInternal.AddRange(GetContents());
				__ts_internal_recursiveLookupCache = tsInternal;
				return __ts_internal_recursiveLookupCache;
			}
		}
	}
}
