/*
 * Checks the generated user-data record. Loading takes the defaults and then any PlayerPrefs value
 * stored under "UserData_" plus the field name. A setter writes to that key only when the value
 * changes, and resets restore the defaults. The tests expect each run to start with an empty
 * store.
 */
using GameDataEditor;
using UnityEngine;
using Xunit;

public class SavedDataTests : WorldTest
{
    [Fact]
    public void LoadTakesDefaultsThenSavedValuesWin()
    {
        // The key is set before GetUserData, so the load reads the saved money over its default.
        PlayerPrefs.SetInt("UserData_money", 77);
        GDEUserDataData user = Main.Sington().GetUserData();
        Assert.Equal(77, user.money);
        Assert.Equal(1, user.nowlevel);
        Assert.Equal("car1", user.nowCar);
    }

    [Fact]
    public void SetterSavesOnlyARealChange()
    {
        GDEUserDataData user = Main.Sington().GetUserData();
        // Setting the value it already has must not write the key.
        user.money = user.money;
        Assert.False(PlayerPrefs.HasKey("UserData_money"));
        user.nowPlane = "plane3";
        Assert.Equal("plane3", PlayerPrefs.GetString("UserData_nowPlane"));
    }

    [Fact]
    public void ResetPutsFieldsBackToDefaults()
    {
        GDEUserDataData user = Main.Sington().GetUserData();
        user.money = 10;
        user.MaxOil = 50;
        user.nowCar = "car2";
        // Reset_money restores only money, to its default of 3000, and leaves nowCar as it was.
        user.Reset_money();
        Assert.Equal(3000, user.money);
        Assert.Equal("car2", user.nowCar);
        // ResetAll removes the saved keys and restores every default, for example MaxOil 100 and
        // nowCar "car1".
        user.ResetAll();
        Assert.False(PlayerPrefs.HasKey("UserData_MaxOil") || PlayerPrefs.HasKey("UserData_nowCar"));
        Assert.Equal(100, user.MaxOil);
        Assert.Equal("car1", user.nowCar);
    }
}
