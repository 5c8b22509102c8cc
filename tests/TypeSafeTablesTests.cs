/*
 * Checks the generated name tables for layers, tags, scenes, sorting layers and resource folders.
 * The layer, tag and scene tables give names, indices and masks, and their All lists are
 * read-only. Each resource folder's recursive contents are its own entries plus every subfolder's
 * recursive entries, and the generic form filters them by asset type.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TypeSafeTablesTests : WorldTest
{
    [Fact]
    public void TablesGiveNamesIndicesAndMasks()
    {
        Assert.Equal("Water", SRLayers.Water.Name);
        // Index is the engine layer number, while All is just an ordered list, so Water sits at
        // All[3] while its index is 4.
        Assert.Equal(4, SRLayers.Water.Index);
        Assert.Same(SRLayers.All[3], SRLayers.Water);
        // The mask is 1 shifted by the index: 1 << 4 = 16.
        Assert.Equal(SRLayerMask.Water, 1 << SRLayers.Water.Index);
        Assert.Contains(SRTags.parkrevise, SRTags.All);
        Assert.Equal("Garage", SRScenes.Garage.Name);
        Assert.Contains(SRScenes.ingame, SRScenes.All);
        Assert.Same(SRSortingLayers.Default, SRSortingLayers.All[0]);
        // All is a read-only collection, so adding to it throws.
        Assert.Throws<System.NotSupportedException>(() => SRLayers.All.Add(SRLayers.Water));
    }

    [Fact]
    public void RecursiveContentsHoldOwnAndSubfolderEntries()
    {
        var all = SRResources.uteForEditor.GetContentsRecursive();
        Assert.True(SRResources.uteForEditor.GetContents().All(all.Contains));
        Assert.True(SRResources.uteForEditor.uteImgs.GetContentsRecursive().All(all.Contains));
        Assert.True(SRResources.uteForEditor.uteUI.GetContentsRecursive().All(all.Contains));
        // The count check, together with the containment checks above, means the recursive list
        // holds exactly the folder's own entries plus those of its two subfolders.
        Assert.Equal(all.Count, SRResources.uteForEditor.GetContents().Count
            + SRResources.uteForEditor.uteImgs.GetContentsRecursive().Count + SRResources.uteForEditor.uteUI.GetContentsRecursive().Count);
        Assert.Contains(SRResources.uteForEditor.uteSettings, SRResources.uteForEditor.GetContentsRecursive<TextAsset>());
        // A folder with no entries and no content below it gives an empty list.
        Assert.Empty(SRResources.ShowBus.Materials.GetContentsRecursive());
    }
}
