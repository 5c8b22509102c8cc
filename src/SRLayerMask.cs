/*
 * Bit-mask constants for Unity layers: each value is 1 << n for layer index n, so several can be
 * combined with bitwise OR into one mask.
 */
using UnityEngine;
public sealed class SRLayerMask
{
   private const string _tsInternal = "1.2.1-Unity4";
   /// <summary>
   /// int.MaxValue sets bits 0 through 30 only; bit 31 stays clear.
   /// </summary>
   public const int All = int.MaxValue;
   public const int None = 0;
   public const int Default = 1 << 0;
   public const int TransparentFX = 1 << 1;
   public const int Ignore_Raycast = 1 << 2;
   public const int Water = 1 << 4;
   public const int UI = 1 << 5;
   public const int GlobalProjectorLayer = 1 << 8;
   public const int Hook = 1 << 10;
   public const int Wheel = 1 << 11;
   public const int Item = 1 << 12;
   public const int TrafficPoint = 1 << 13;
   public const int SmallItem = 1<<14;
   public const int Build = 1 << 15;
   public const int Goods = 1 << 16;
   public const int CarCreatTrigger = 1 << 17;
   public const int AICar = 1 << 18;
   public const int Garage = 1 << 19;
   public const int Guide = 1 << 20;
   public const int Vehicle = 1 << 21;
   /// <summary>
   /// The private constructor blocks instances, so the constants are read through the class name.
   /// </summary>
   private SRLayerMask()
   {
   }
}
