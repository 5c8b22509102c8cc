/*
 * Exposes fixed sets of project assets as static, typed properties, grouped into nested classes,
 * one class for each slash-separated path prefix. Each class builds a read-only list of resource
 * descriptors once, in its static constructor. Every property returns one entry from that list by
 * a hard-coded index, so the list order and the property indices must stay in step. GetContents
 * hands out the direct list. GetContentsRecursive builds and caches a List that also pulls in the
 * entries of nested classes where a class has any. The generic overloads and UnloadAll pass these
 * lists on to TypeSafeUtil.GetResourcesOfType and TypeSafeUtil.UnloadAll.
 */
using System.Collections.Generic;
using TypeSafe;

public sealed partial class SRResources
{
	public sealed partial class ShowBus
	{
		public sealed partial class Materials
		{
			/// <summary>
			/// Includes child folder contents recursively. Consider using the Provider system.
			/// </summary>
			public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
			{
				// Calls the non-generic GetContentsRecursive of Materials and passes its list
				// straight to TypeSafeUtil.GetResourcesOfType. The where constraint limits
				// TResource to UnityEngine.Object types, so asking for a plain class or struct
				// fails at compile time.
				return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
			}

			public static void UnloadAll()
			{
				// Works from GetContents, not GetContentsRecursive, so entries reachable only
				// through the recursive list are not passed to TypeSafeUtil.UnloadAll.
				TypeSafeUtil.UnloadAll(GetContents());
			}


			private void UnloadAllRecursive()
			{
				TypeSafeUtil.UnloadAll(GetContentsRecursive());
			}
		}

		/// <summary>
		/// Static-only holder for six prefab descriptors under the ShowBus/OldBus path. It has no
		/// instance state, and the private constructor below stops anything outside the class from
		/// creating one.
		/// </summary>
		public sealed class OldBus
		{
			private OldBus()
			{
			}

			#region Cars
			/// <summary>
			/// Each getter reads a fixed slot of __ts_internal_resources and casts it. Here slot 0
			/// is the first entry built in the static constructor. If that list were reordered
			/// without renumbering the getters, the getter would return a different prefab, or the
			/// cast would throw if the slot held another resource type.
			/// </summary>
			public static PrefabResource car1
			{
				get { return (PrefabResource)__ts_internal_resources[0]; }
			}

			public static PrefabResource car2
			{
				get { return (PrefabResource)__ts_internal_resources[1]; }
			}

			/// <summary>
			/// car5 sits at slot 2, not 4. The getters follow the order of the static constructor's
			/// list (car1, car2, car5, car4, car6, car3), not the digits in the names.
			/// </summary>
			public static PrefabResource car5
			{
				get { return (PrefabResource)__ts_internal_resources[2]; }
			}

			public static PrefabResource car4
			{
				get { return (PrefabResource)__ts_internal_resources[3]; }
			}

			public static PrefabResource car6
			{
				get { return (PrefabResource)__ts_internal_resources[4]; }
			}

			public static PrefabResource car3
			{
				get { return (PrefabResource)__ts_internal_resources[5]; }
			}
			#endregion

			#region Utility methods

			// Component method group

			// Static method group
			private static IList<IResource> __ts_internal_resources;
			/// <summary>
			/// Runs once, before the first use of any static member of OldBus, so the first
			/// property read or GetContents call fills the list. Wrapping the array in
			/// ReadOnlyCollection makes Add, Remove and index assignment on the returned list throw
			/// NotSupportedException.
			/// </summary>
			static OldBus()
			{
				__ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[] {
					new PrefabResource("car1", "ShowBus/OldBus/car1"),
					new PrefabResource("car2", "ShowBus/OldBus/car2"),
					new PrefabResource("car5", "ShowBus/OldBus/car5"),
					new PrefabResource("car4", "ShowBus/OldBus/car4"),
					new PrefabResource("car6", "ShowBus/OldBus/car6"),
					new PrefabResource("car3", "ShowBus/OldBus/car3")});
			}

			/// <summary>
			/// Null until the first GetContentsRecursive call. After that it holds the List that
			/// every later call returns.
			/// </summary>
			private static IList<IResource> __ts_internal_recursiveLookupCache;
			/// <summary>
			/// Returns the read-only list itself, not a copy, so every caller sees the same six
			/// entries in constructor order.
			/// </summary>
			public static IList<IResource> GetContents()
			{
				return __ts_internal_resources;
			}

			/// <summary>
			/// Includes child folder contents recursively. Consider using the Provider system.
			/// </summary>
			public static IList<IResource> GetContentsRecursive()
			{
				// Checked first so the List is built only once. A second call returns the
				// identical object without calling GetContents again.
				if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache;

				// We have a null cache. Create the list contents for the first time.
				List<IResource> s = new List<IResource>();
				// OldBus has no nested classes, so the recursive list holds exactly the six direct
				// entries. It is a writable List rather than the read-only wrapper, and since the
				// cached object is shared, any change one caller makes to it is seen by every
				// later caller.
				s.AddRange(GetContents());

				// Cache the list, preventing it from being rebuilt until it is invalidated
				__ts_internal_recursiveLookupCache = s;

				return __ts_internal_recursiveLookupCache;
			}


			/// <summary>
			/// Does not return child folder contents. Use GetContentsRecursive.
			/// </summary>
			public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
			{
				// Forwards the direct, non-recursive list to TypeSafeUtil.GetResourcesOfType and
				// returns the List that call produces.
				return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
			}

			/// <summary>
			/// Includes child folder contents recursively. Consider using the Provider system.
			/// </summary>
			public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
			{
				// Same as GetContents<TResource>, but it starts from the cached recursive list, so
				// the first call here also builds that cache.
				return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
			}

			public static void UnloadAll()
			{
				// Passes only the direct list, which for OldBus holds the same six entries as the
				// recursive one.
				TypeSafeUtil.UnloadAll(GetContents());
			}


			private void UnloadAllRecursive()
			{
				TypeSafeUtil.UnloadAll(GetContentsRecursive());
			}

			#endregion
		}


	}


	/// <summary>
	/// Static-only holder for nine prefab descriptors under the UIPrefabs path, laid out the same
	/// way as OldBus: a private constructor, fixed slots, a read-only list and a lazily built
	/// recursive cache.
	/// </summary>
	public sealed class UIPrefabs
	{
		private UIPrefabs()
		{
		}

		#region Prefabs
		/// <summary>
		/// Slot 0 matches the first PrefabResource in the static constructor. In this class each
		/// property name equals the first string of the descriptor at its slot.
		/// </summary>
		public static PrefabResource ItemPurchaseTipPanel
		{
			get { return (PrefabResource)__ts_internal_resources[0]; }
		}

		public static PrefabResource RemoveAdTipPanel
		{
			get { return (PrefabResource)__ts_internal_resources[1]; }
		}

		public static PrefabResource SettingPanel
		{
			get { return (PrefabResource)__ts_internal_resources[2]; }
		}

		/// <summary>
		/// FirstPuechaseTipPanel (slot 3) and FirstPuechasePanel (slot 8) are separate entries with
		/// separate paths, and neither getter depends on the other.
		/// </summary>
		public static PrefabResource FirstPuechaseTipPanel
		{
			get { return (PrefabResource)__ts_internal_resources[3]; }
		}

		public static PrefabResource DailyPanel
		{
			get { return (PrefabResource)__ts_internal_resources[4]; }
		}

		public static PrefabResource ShopPanel
		{
			get { return (PrefabResource)__ts_internal_resources[5]; }
		}

		public static PrefabResource SceneSelectPanel
		{
			get { return (PrefabResource)__ts_internal_resources[6]; }
		}

		public static PrefabResource OutletsPurchasePanel
		{
			get { return (PrefabResource)__ts_internal_resources[7]; }
		}

		public static PrefabResource FirstPuechasePanel
		{
			// Slot 8 is the last entry, so this getter marks the upper bound of valid indices for
			// this class.
			get { return (PrefabResource)__ts_internal_resources[8]; }
		}
		#endregion

		#region Utility methods

		// Component method group

		// Static method group
		private static IList<IResource> __ts_internal_resources;
		static UIPrefabs()
		{
			// Nine entries give valid slots 0 through 8. A getter using a higher index would throw
			// when read, because the ReadOnlyCollection indexer does not grow the list.
			__ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[] {
				new PrefabResource("ItemPurchaseTipPanel", "UIPrefabs/ItemPurchaseTipPanel"),
				new PrefabResource("RemoveAdTipPanel", "UIPrefabs/RemoveAdTipPanel"),
				new PrefabResource("SettingPanel", "UIPrefabs/SettingPanel"),
				new PrefabResource("FirstPuechaseTipPanel", "UIPrefabs/FirstPuechaseTipPanel"),
				new PrefabResource("DailyPanel", "UIPrefabs/DailyPanel"),
				new PrefabResource("ShopPanel", "UIPrefabs/ShopPanel"),
				new PrefabResource("SceneSelectPanel", "UIPrefabs/SceneSelectPanel"),
				new PrefabResource("OutletsPurchasePanel", "UIPrefabs/OutletsPurchasePanel"),
				new PrefabResource("FirstPuechasePanel", "UIPrefabs/FirstPuechasePanel")});
		}

		/// <summary>
		/// Stays null until GetContentsRecursive first runs, then keeps the built List for every
		/// later call.
		/// </summary>
		private static IList<IResource> __ts_internal_recursiveLookupCache;
		/// <summary>
		/// Returns the shared read-only list built in the static constructor, not a copy.
		/// </summary>
		public static IList<IResource> GetContents()
		{
			return __ts_internal_resources;
		}

		/// <summary>
		/// Includes child folder contents recursively. Consider using the Provider system.
		/// </summary>
		public static IList<IResource> GetContentsRecursive()
		{
			// Returns early once the cache is set, so the List below is built only on the first
			// call.
			if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache;

			// We have a null cache. Create the list contents for the first time.
			List<IResource> s = new List<IResource>();
			// No nested classes here, so the cached List is a writable copy of the nine direct
			// entries in the same order.
			s.AddRange(GetContents());

			// Cache the list, preventing it from being rebuilt until it is invalidated
			__ts_internal_recursiveLookupCache = s;

			return __ts_internal_recursiveLookupCache;
		}


		/// <summary>
		/// Does not return child folder contents. Use GetContentsRecursive.
		/// </summary>
		public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
		{
			// Starts from the direct list only and forwards it to TypeSafeUtil.GetResourcesOfType.
			return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
		}

		/// <summary>
		/// Includes child folder contents recursively. Consider using the Provider system.
		/// </summary>
		public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
		{
			// Starts from the cached recursive list, so the first call builds that cache as a side
			// effect.
			return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
		}

		public static void UnloadAll()
		{
			// Passes the nine direct entries to TypeSafeUtil.UnloadAll.
			TypeSafeUtil.UnloadAll(GetContents());
		}


		private void UnloadAllRecursive()
		{
			TypeSafeUtil.UnloadAll(GetContentsRecursive());
		}

		#endregion
	}


	/// <summary>
	/// Static-only holder for thirteen prefab descriptors under the Screen path. Car prefabs and
	/// ParTable prefabs share one list, with slots set by constructor order.
	/// </summary>
	public sealed class Screen
	{
		private Screen()
		{
		}

		#region Prefabs
		/// <summary>
		/// Screen.car8 and Car.car8 have the same property name but return different descriptors,
		/// "Screen/car8" and "Car/car8", so the enclosing class decides which asset is meant.
		/// </summary>
		public static PrefabResource car8
		{
			get { return (PrefabResource)__ts_internal_resources[0]; }
		}

		/// <summary>
		/// Returns the descriptor whose name and path contain a space, "ParTable 2" and
		/// "Screen/ParTable 2". C# identifiers cannot hold a space, so here the property name and
		/// the descriptor's name differ.
		/// </summary>
		public static PrefabResource ParTable_2
		{
			get { return (PrefabResource)__ts_internal_resources[1]; }
		}

		public static PrefabResource ParTable_5
		{
			get { return (PrefabResource)__ts_internal_resources[2]; }
		}

		public static PrefabResource car3
		{
			get { return (PrefabResource)__ts_internal_resources[3]; }
		}

		public static PrefabResource car7
		{
			get { return (PrefabResource)__ts_internal_resources[4]; }
		}

		public static PrefabResource ParTable_3
		{
			get { return (PrefabResource)__ts_internal_resources[5]; }
		}

		public static PrefabResource car4
		{
			get { return (PrefabResource)__ts_internal_resources[6]; }
		}

		public static PrefabResource car1
		{
			get { return (PrefabResource)__ts_internal_resources[7]; }
		}

		public static PrefabResource ParTable_4
		{
			get { return (PrefabResource)__ts_internal_resources[8]; }
		}

		public static PrefabResource car6
		{
			get { return (PrefabResource)__ts_internal_resources[9]; }
		}

		/// <summary>
		/// ParTable_1 is slot 10. Slots follow the constructor list, which is neither in numeric
		/// order nor grouped by kind, for example ParTable_2 at 1 and ParTable_5 at 2.
		/// </summary>
		public static PrefabResource ParTable_1
		{
			get { return (PrefabResource)__ts_internal_resources[10]; }
		}

		public static PrefabResource car5
		{
			get { return (PrefabResource)__ts_internal_resources[11]; }
		}

		public static PrefabResource car2
		{
			// car2 at slot 12 is the last entry. The thirteen getters use slots 0 to 12, each
			// once.
			get { return (PrefabResource)__ts_internal_resources[12]; }
		}
		#endregion

		#region Utility methods

		// Component method group

		// Static method group
		private static IList<IResource> __ts_internal_resources;
		static Screen()
		{
			// Thirteen entries, slots 0 to 12. The getters above rely on this exact order, and a
			// descriptor's first string is not used to find it.
			__ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[] {
				new PrefabResource("car8", "Screen/car8"),
				new PrefabResource("ParTable 2", "Screen/ParTable 2"),
				new PrefabResource("ParTable 5", "Screen/ParTable 5"),
				new PrefabResource("car3", "Screen/car3"),
				new PrefabResource("car7", "Screen/car7"),
				new PrefabResource("ParTable 3", "Screen/ParTable 3"),
				new PrefabResource("car4", "Screen/car4"),
				new PrefabResource("car1", "Screen/car1"),
				new PrefabResource("ParTable 4", "Screen/ParTable 4"),
				new PrefabResource("car6", "Screen/car6"),
				new PrefabResource("ParTable 1", "Screen/ParTable 1"),
				new PrefabResource("car5", "Screen/car5"),
				new PrefabResource("car2", "Screen/car2")});
		}

		/// <summary>
		/// Null until GetContentsRecursive first runs, then reused.
		/// </summary>
		private static IList<IResource> __ts_internal_recursiveLookupCache;
		public static IList<IResource> GetContents()
		{
			// Returns the shared read-only list. Writes through it throw NotSupportedException.
			return __ts_internal_resources;
		}

		/// <summary>
		/// Includes child folder contents recursively. Consider using the Provider system.
		/// </summary>
		public static IList<IResource> GetContentsRecursive()
		{
			// The early return keeps the cached List stable across calls.
			if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache;

			// We have a null cache. Create the list contents for the first time.
			List<IResource> s = new List<IResource>();
			// Screen has no nested classes, so the cached List copies only its thirteen direct
			// entries.
			s.AddRange(GetContents());

			// Cache the list, preventing it from being rebuilt until it is invalidated
			__ts_internal_recursiveLookupCache = s;

			return __ts_internal_recursiveLookupCache;
		}


		/// <summary>
		/// Does not return child folder contents. Use GetContentsRecursive.
		/// </summary>
		public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
		{
			// Filters the direct list through TypeSafeUtil.GetResourcesOfType. Whatever that call
			// returns is passed back unchanged.
			return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
		}

		/// <summary>
		/// Includes child folder contents recursively. Consider using the Provider system.
		/// </summary>
		public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
		{
			return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
		}

		public static void UnloadAll()
		{
			// Passes only the thirteen direct entries to TypeSafeUtil.UnloadAll.
			TypeSafeUtil.UnloadAll(GetContents());
		}


		private void UnloadAllRecursive()
		{
			TypeSafeUtil.UnloadAll(GetContentsRecursive());
		}

		#endregion
	}


	/// <summary>
	/// Static-only holder for eighteen Texture2D descriptors under the "Selection Demo" path. They
	/// form nine pairs whose names end in _h and _v.
	/// </summary>
	public sealed class Selection_Demo
	{
		private Selection_Demo()
		{
		}

		#region Textures
		/// <summary>
		/// Unlike the prefab classes, these getters cast to Resource&lt;UnityEngine.Texture2D&gt;.
		/// The cast succeeds because every entry in this class's list is constructed as that type.
		/// </summary>
		public static Resource<UnityEngine.Texture2D> shield_v
		{
			get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[0]; }
		}

		public static Resource<UnityEngine.Texture2D> sword_h
		{
			get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[1]; }
		}

		/// <summary>
		/// The _h and _v entries of one item are not always next to each other. sword_h is slot 1
		/// and sword_v is slot 2, but shield_v is slot 0 and shield_h is slot 8.
		/// </summary>
		public static Resource<UnityEngine.Texture2D> sword_v
		{
			get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[2]; }
		}

		public static Resource<UnityEngine.Texture2D> amulet_v
		{
			get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[3]; }
		}

		public static Resource<UnityEngine.Texture2D> boots_h
		{
			get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[4]; }
		}

		public static Resource<UnityEngine.Texture2D> boots_v
		{
			get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[5]; }
		}

		public static Resource<UnityEngine.Texture2D> crossbow_v
		{
			get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[6]; }
		}

		public static Resource<UnityEngine.Texture2D> bracers_h
		{
			get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[7]; }
		}

		public static Resource<UnityEngine.Texture2D> shield_h
		{
			get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[8]; }
		}

		public static Resource<UnityEngine.Texture2D> knapsack_v
		{
			get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[9]; }
		}

		public static Resource<UnityEngine.Texture2D> helmet_v
		{
			get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[10]; }
		}

		public static Resource<UnityEngine.Texture2D> fireRing_v
		{
			get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[11]; }
		}

		public static Resource<UnityEngine.Texture2D> amulet_h
		{
			get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[12]; }
		}

		public static Resource<UnityEngine.Texture2D> bracers_v
		{
			get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[13]; }
		}

		public static Resource<UnityEngine.Texture2D> crossbow_h
		{
			get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[14]; }
		}

		public static Resource<UnityEngine.Texture2D> fireRing_h
		{
			get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[15]; }
		}

		public static Resource<UnityEngine.Texture2D> knapsack_h
		{
			get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[16]; }
		}

		public static Resource<UnityEngine.Texture2D> helmet_h
		{
			// helmet_h at slot 17 is the last entry, so the valid slots here run from 0 to 17.
			get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[17]; }
		}
		#endregion

		#region Utility methods

		// Component method group

		// Static method group
		private static IList<IResource> __ts_internal_resources;
		static Selection_Demo()
		{
			// The path prefix "Selection Demo" contains a space while the class name uses an
			// underscore. Only these strings are stored in the descriptors, so the class name
			// plays no part in them.
			__ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[] {
				new Resource<UnityEngine.Texture2D>("shield_v", "Selection Demo/shield_v"),
				new Resource<UnityEngine.Texture2D>("sword_h", "Selection Demo/sword_h"),
				new Resource<UnityEngine.Texture2D>("sword_v", "Selection Demo/sword_v"),
				new Resource<UnityEngine.Texture2D>("amulet_v", "Selection Demo/amulet_v"),
				new Resource<UnityEngine.Texture2D>("boots_h", "Selection Demo/boots_h"),
				new Resource<UnityEngine.Texture2D>("boots_v", "Selection Demo/boots_v"),
				new Resource<UnityEngine.Texture2D>("crossbow_v", "Selection Demo/crossbow_v"),
				new Resource<UnityEngine.Texture2D>("bracers_h", "Selection Demo/bracers_h"),
				new Resource<UnityEngine.Texture2D>("shield_h", "Selection Demo/shield_h"),
				new Resource<UnityEngine.Texture2D>("knapsack_v", "Selection Demo/knapsack_v"),
				new Resource<UnityEngine.Texture2D>("helmet_v", "Selection Demo/helmet_v"),
				new Resource<UnityEngine.Texture2D>("fireRing_v", "Selection Demo/fireRing_v"),
				new Resource<UnityEngine.Texture2D>("amulet_h", "Selection Demo/amulet_h"),
				new Resource<UnityEngine.Texture2D>("bracers_v", "Selection Demo/bracers_v"),
				new Resource<UnityEngine.Texture2D>("crossbow_h", "Selection Demo/crossbow_h"),
				new Resource<UnityEngine.Texture2D>("fireRing_h", "Selection Demo/fireRing_h"),
				new Resource<UnityEngine.Texture2D>("knapsack_h", "Selection Demo/knapsack_h"),
				new Resource<UnityEngine.Texture2D>("helmet_h", "Selection Demo/helmet_h")});
		}

		/// <summary>
		/// Null until the first GetContentsRecursive call.
		/// </summary>
		private static IList<IResource> __ts_internal_recursiveLookupCache;
		public static IList<IResource> GetContents()
		{
			// Returns the shared read-only list of eighteen descriptors, not a copy.
			return __ts_internal_resources;
		}

		/// <summary>
		/// Includes child folder contents recursively. Consider using the Provider system.
		/// </summary>
		public static IList<IResource> GetContentsRecursive()
		{
			// Once set, the same List object is returned on every call.
			if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache;

			// We have a null cache. Create the list contents for the first time.
			List<IResource> s = new List<IResource>();
			// No nested classes, so the recursive list equals the direct list in content and
			// order.
			s.AddRange(GetContents());

			// Cache the list, preventing it from being rebuilt until it is invalidated
			__ts_internal_recursiveLookupCache = s;

			return __ts_internal_recursiveLookupCache;
		}


		/// <summary>
		/// Does not return child folder contents. Use GetContentsRecursive.
		/// </summary>
		public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
		{
			return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
		}

		/// <summary>
		/// Includes child folder contents recursively. Consider using the Provider system.
		/// </summary>
		public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
		{
			return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
		}

		public static void UnloadAll()
		{
			// Passes the eighteen direct texture descriptors to TypeSafeUtil.UnloadAll.
			TypeSafeUtil.UnloadAll(GetContents());
		}


		private void UnloadAllRecursive()
		{
			TypeSafeUtil.UnloadAll(GetContentsRecursive());
		}

		#endregion
	}


	/// <summary>
	/// Static-only holder for eight prefab descriptors under the Car path. They are stored as car8,
	/// car7, car1, car6, car3, car4, car5, car2, and that order sets the slots.
	/// </summary>
	public sealed class Car
	{
		private Car()
		{
		}

		#region Prefabs
		public static PrefabResource car8
		{
			get { return (PrefabResource)__ts_internal_resources[0]; }
		}

		public static PrefabResource car7
		{
			get { return (PrefabResource)__ts_internal_resources[1]; }
		}

		/// <summary>
		/// car1 is slot 2 because it is the third entry in the constructor list.
		/// </summary>
		public static PrefabResource car1
		{
			get { return (PrefabResource)__ts_internal_resources[2]; }
		}

		public static PrefabResource car6
		{
			get { return (PrefabResource)__ts_internal_resources[3]; }
		}

		public static PrefabResource car3
		{
			get { return (PrefabResource)__ts_internal_resources[4]; }
		}

		public static PrefabResource car4
		{
			get { return (PrefabResource)__ts_internal_resources[5]; }
		}

		public static PrefabResource car5
		{
			get { return (PrefabResource)__ts_internal_resources[6]; }
		}

		public static PrefabResource car2
		{
			get { return (PrefabResource)__ts_internal_resources[7]; }
		}
		#endregion

		#region Utility methods

		// Component method group

		// Static method group
		private static IList<IResource> __ts_internal_resources;
		static Car()
		{
			// Eight entries, slots 0 to 7. Keep this order in step with the getters above when
			// adding or removing a car.
			__ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[] {
				new PrefabResource("car8", "Car/car8"),
				new PrefabResource("car7", "Car/car7"),
				new PrefabResource("car1", "Car/car1"),
				new PrefabResource("car6", "Car/car6"),
				new PrefabResource("car3", "Car/car3"),
				new PrefabResource("car4", "Car/car4"),
				new PrefabResource("car5", "Car/car5"),
				new PrefabResource("car2", "Car/car2")});
		}

		/// <summary>
		/// Null until the first GetContentsRecursive call, then holds the shared List.
		/// </summary>
		private static IList<IResource> __ts_internal_recursiveLookupCache;
		public static IList<IResource> GetContents()
		{
			return __ts_internal_resources;
		}

		/// <summary>
		/// Includes child folder contents recursively. Consider using the Provider system.
		/// </summary>
		public static IList<IResource> GetContentsRecursive()
		{
			if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache;

			// We have a null cache. Create the list contents for the first time.
			List<IResource> s = new List<IResource>();
			// Car has no nested classes, so the recursive list holds only the eight direct
			// entries.
			s.AddRange(GetContents());

			// Cache the list, preventing it from being rebuilt until it is invalidated
			__ts_internal_recursiveLookupCache = s;

			return __ts_internal_recursiveLookupCache;
		}


		/// <summary>
		/// Does not return child folder contents. Use GetContentsRecursive.
		/// </summary>
		public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
		{
			return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
		}

		/// <summary>
		/// Includes child folder contents recursively. Consider using the Provider system.
		/// </summary>
		public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
		{
			return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
		}

		public static void UnloadAll()
		{
			// Passes only the eight direct entries to TypeSafeUtil.UnloadAll.
			TypeSafeUtil.UnloadAll(GetContents());
		}


		private void UnloadAllRecursive()
		{
			TypeSafeUtil.UnloadAll(GetContentsRecursive());
		}

		#endregion
	}


	public sealed partial class uteForEditor
	{
		/// <summary>
		/// The private constructor keeps uteForEditor a static-only holder.
		/// </summary>
		private uteForEditor()
		{
		}

		#region Textures
		/// <summary>
		/// This region mixes four kinds of descriptor: TextAsset, prefab, Material and GUISkin.
		/// Each getter's cast must match the type constructed at its slot, and here slot 0 is a
		/// TextAsset.
		/// </summary>
		public static Resource<UnityEngine.TextAsset> uteMyPatterns
		{
			get { return (Resource<UnityEngine.TextAsset>)__ts_internal_resources[0]; }
		}

		public static PrefabResource uteLayer
		{
			get { return (PrefabResource)__ts_internal_resources[1]; }
		}

		public static Resource<UnityEngine.TextAsset> uteMyMaps
		{
			get { return (Resource<UnityEngine.TextAsset>)__ts_internal_resources[2]; }
		}

		public static Resource<UnityEngine.Material> uteTcDummyMat
		{
			// Slot 3 is the only Material entry. Casting it to any other Resource type would throw
			// InvalidCastException.
			get { return (Resource<UnityEngine.Material>)__ts_internal_resources[3]; }
		}

		public static Resource<UnityEngine.TextAsset> uteCategoryInfo
		{
			get { return (Resource<UnityEngine.TextAsset>)__ts_internal_resources[4]; }
		}

		public static Resource<UnityEngine.TextAsset> utePrievs
		{
			get { return (Resource<UnityEngine.TextAsset>)__ts_internal_resources[5]; }
		}

		public static PrefabResource uteMapLight
		{
			get { return (PrefabResource)__ts_internal_resources[6]; }
		}

		public static Resource<UnityEngine.TextAsset> uteGUIDID
		{
			get { return (Resource<UnityEngine.TextAsset>)__ts_internal_resources[7]; }
		}

		public static Resource<UnityEngine.TextAsset> uteTileConnections
		{
			get { return (Resource<UnityEngine.TextAsset>)__ts_internal_resources[8]; }
		}

		public static PrefabResource uteTcDummy
		{
			get { return (PrefabResource)__ts_internal_resources[9]; }
		}

		public static Resource<UnityEngine.TextAsset> uteSettings
		{
			get { return (Resource<UnityEngine.TextAsset>)__ts_internal_resources[10]; }
		}

		public static PrefabResource uteMapBounder
		{
			get { return (PrefabResource)__ts_internal_resources[11]; }
		}

		public static PrefabResource uteHELPERS
		{
			get { return (PrefabResource)__ts_internal_resources[12]; }
		}

		/// <summary>
		/// The property and descriptor name start with an underscore, but the path ends in "uteUI".
		/// Name and path are independent strings, so changing one does not change the other.
		/// </summary>
		public static Resource<UnityEngine.GUISkin> _uteUI
		{
			get { return (Resource<UnityEngine.GUISkin>)__ts_internal_resources[13]; }
		}
		#endregion

		#region Utility methods

		// Component method group
		public sealed partial class uteImgs
		{
			/// <summary>
			/// The private constructor leaves uteImgs with static state only.
			/// </summary>
			private uteImgs()
			{
			}

			// Static method group
			private static IList<IResource> __ts_internal_resources;

			private static IList<IResource> __ts_internal_recursiveLookupCache;
		}

		// Static method group
		private static IList<IResource> __ts_internal_resources;
		static uteForEditor()
		{
			// Fourteen entries, slots 0 to 13, each with its own type. The getters above depend on
			// both the order and the type at each slot.
			__ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[] {
				new Resource<UnityEngine.TextAsset>("uteMyPatterns", "uteForEditor/uteMyPatterns"),
				new PrefabResource("uteLayer", "uteForEditor/uteLayer"),
				new Resource<UnityEngine.TextAsset>("uteMyMaps", "uteForEditor/uteMyMaps"),
				new Resource<UnityEngine.Material>("uteTcDummyMat", "uteForEditor/uteTcDummyMat"),
				new Resource<UnityEngine.TextAsset>("uteCategoryInfo", "uteForEditor/uteCategoryInfo"),
				new Resource<UnityEngine.TextAsset>("utePrievs", "uteForEditor/utePrievs"),
				new PrefabResource("uteMapLight", "uteForEditor/uteMapLight"),
				new Resource<UnityEngine.TextAsset>("uteGUIDID", "uteForEditor/uteGUIDID"),
				new Resource<UnityEngine.TextAsset>("uteTileConnections", "uteForEditor/uteTileConnections"),
				new PrefabResource("uteTcDummy", "uteForEditor/uteTcDummy"),
				new Resource<UnityEngine.TextAsset>("uteSettings", "uteForEditor/uteSettings"),
				new PrefabResource("uteMapBounder", "uteForEditor/uteMapBounder"),
				new PrefabResource("uteHELPERS", "uteForEditor/uteHELPERS"),
				new Resource<UnityEngine.GUISkin>("_uteUI", "uteForEditor/uteUI")});
		}

		private static IList<IResource> __ts_internal_recursiveLookupCache;
		public static IList<IResource> GetContents()
		{
			return __ts_internal_resources;
		}

		/// <summary>
		/// Includes child folder contents recursively. Consider using the Provider system.
		/// </summary>
		public static IList<IResource> GetContentsRecursive()
		{
			// On later calls the combined List is returned without calling the nested classes
			// again.
			if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache;

			// We have a null cache. Create the list contents for the first time.
			List<IResource> s = new List<IResource>();
			// Direct entries go first, so slots 0 to 13 of the recursive list line up with the
			// getters above.
			s.AddRange(GetContents());
			// The recursive contents of uteImgs come next, then those of uteUI. AddRange copies
			// their elements into this List, so once the combined list is cached, later changes to
			// the nested lists do not show up here.
			s.AddRange(SRResources.uteForEditor.uteImgs.GetContentsRecursive());
			s.AddRange(SRResources.uteForEditor.uteUI.GetContentsRecursive());

			// Cache the list, preventing it from being rebuilt until it is invalidated
			__ts_internal_recursiveLookupCache = s;

			return __ts_internal_recursiveLookupCache;
		}


		/// <summary>
		/// Does not return child folder contents. Use GetContentsRecursive.
		/// </summary>
		public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
		{
			// Uses only the fourteen direct entries, not the ones pulled in from uteImgs and
			// uteUI.
			return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
		}

		/// <summary>
		/// Includes child folder contents recursively. Consider using the Provider system.
		/// </summary>
		public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
		{
			// Uses the combined cached list, so the result can include entries from uteImgs and
			// uteUI.
			return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
		}

		public static void UnloadAll()
		{
			// Unloads only the fourteen direct entries. Entries added from uteImgs and uteUI in
			// GetContentsRecursive are not passed on.
			TypeSafeUtil.UnloadAll(GetContents());
		}


		private void UnloadAllRecursive()
		{
			TypeSafeUtil.UnloadAll(GetContentsRecursive());
		}

		#endregion
	}
}
