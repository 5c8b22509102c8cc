/*
 * Plays a scripted garage session. It builds the garage, runs the host for one second, toggles the
 * vehicle type twice, drags the car list on by one entry and then buys with cash. Each action is
 * followed by EngineHost.Step, so its effects are applied before Print reports the shown vehicle,
 * its lock state or prices, and the money.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public static class Program
{
    static Garage garage;

    public static void Main()
    {
        EngineHost.Reset();
        garage = GarageScene.Build();
        EngineHost.Run(1f);
        Print("Garage opened");

        garage.changeCarToggle.OnPointerClick(new PointerEventData());
        EngineHost.Step();
        Print("Switched to cars");

        garage.changeCarToggle.OnPointerClick(new PointerEventData());
        garage.buyCarScroller.EndDragAt(1);
        EngineHost.Step();
        Print("Switched to helicopters, dragged to the next one");

        garage.cashBuyCarButton.OnPointerClick(new PointerEventData());
        EngineHost.Step();
        Print("Bought it with cash");
    }

    static void Print(string step)
    {
        GameDataEditor.GDECarData shown = garage.getNowCar();
        // global:: is needed here because, inside Program, the bare name Main refers to the
        // method.
        System.Console.WriteLine("== " + step + ": " + garage.nowCarType + " " + shown.Key + " (" + shown.toshow + "), "
            + (shown.isunlcok ? "unlocked" : "locked, price " + garage.carNeedMoney.text + " or " + garage.CarNeedRealMoneyText.text)
            + ", money " + global::Main.Sington().GetUserData().money);
    }
}
