/*
 * Plain data holders with public fields and no methods, covering a font entry, a real-time-clock
 * timestamp, a flavor, a slot, a mix-in, a cup and a blend profile. None of them checks its
 * values, so callers are responsible for ranges.
 */
using System;
using System.Windows.Forms;

  public class ES_FONT
  {
      public string LanguageName;
      public string Language;
      public sbyte FontTableIndex;
      public sbyte CharWidth;
      public sbyte CharHeight;
  }
  /// <summary>
  /// This class is declared without public, like ES_SLOT, which exposes it through a public field.
  /// If ES_SLOT is made public, this class has to become public too, or the build fails with an
  /// accessibility error.
  /// </summary>
  class ES_RTC_TIME
  {
      public byte ubSec;
      public byte ubMin;
      public byte ubHour;
      public byte ubWDay;
      public byte ubDay;
      public byte ubMonth;
      /// <summary>
      /// The year is the only 16-bit field. The other parts of the timestamp each fit in a byte.
      /// </summary>
      public ushort uwYear;
  }
  public class ES_FLAVOR
  {
      public byte Id;
      public short IconIndex;
      public string[] Name;
      public byte ProductLife;
      public byte FlavorDelay;
      public UInt16 Visc1;
      public UInt16 Visc4;
      public UInt16 InitialWeight;
  };

  class ES_SLOT
  {
      public Byte FlavorId;
      public Byte Level;
      /// <summary>
      /// The readonly keyword fixes only the reference. Each slot creates its own timestamp when it
      /// is constructed, so Expiration is never null, but its fields can still be written.
      /// </summary>
      public readonly ES_RTC_TIME Expiration = new ES_RTC_TIME();
      public sbyte CleanState;
      public UInt16 ViscAdj1;
      public UInt16 ViscAdj4;
      public UInt16 CurrentWeight;
      public ES_SLOT()
      {
      }
  };
  public class ES_MIXIN
  {
      public byte Id;
      public short IconIndex;
      public string[] Name;
      public byte Type;
      public string[] Units;
  };

  public class ES_CUPS
  {
      public byte Id;
      public short IconIndex;
      public UInt16 Volume;
      public byte Height;
      public string[] Name;
  };

  public class ES_BLEND_PROFILE
  {
      public byte RpmT2B;
      public byte Speed;
      public byte DwellB;
      public byte MixM;
      public byte DwellM;
      public byte RepeatCount;
  }
