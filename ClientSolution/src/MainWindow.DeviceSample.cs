/*
 * Builds an in-memory device description for the model named MK-200S_Tool. Create_MK_200S fills
 * one DeviceSetting with the model identity, a station-number range and an ordered list of fifteen
 * PLCDeviceInfo entries. Each entry carries one or two PlcElementInfo records, and each record has
 * its own value range. The four Sample helpers each return a single-range PlcElementInfo with
 * fixed jinso, increaseRate and elementLength values, and leave the range (and for two of them the
 * flags) to the caller. Every value is a literal or a parameter, and the methods share no state.
 */
namespace ClientSolution
{
  public partial class MainWindow
  {
    /// <summary>
    /// Returns a new DeviceSetting on each call. Entries are appended to AddressSetting in code
    /// order, which is the order the list ends up holding. The first seven entries use codes 0x10
    /// to 0x1C and have bUseBody true: P, M, K, F and L have two elements each, while T and C have
    /// one. The last eight entries use codes 0x50 to 0x63, have one element each and have bUseBody
    /// false.
    /// </summary>
    private LibrarySolution.DeviceSetting Create_MK_200S()
    {
      LibrarySolution.DeviceSetting item = new LibrarySolution.DeviceSetting();
      item.PlcModelID = 2;
      item.PlcModelName = "MK-200S_Tool";
      // Station numbers are switched on with bounds 0 and 255, which is the full span of one byte.
      item.UseStationNo = true;
      item.StationNoMin = 0;
      item.StationNoMax = 255;

      // Each entry and each element gets its own new instance, so no two entries share a
      // PLCDeviceInfo or a PlcElementInfo object.
      LibrarySolution.PLCDeviceInfo pDeviceInfo = new LibrarySolution.PLCDeviceInfo();
      // devCode is different in all fifteen entries. devName is not: P, M, K, F, L, T and C each
      // appear twice, once in each group, so only devCode picks out a single entry.
      pDeviceInfo.devCode = 0x10;
      pDeviceInfo.devName = "P";
      pDeviceInfo.devCount = 1;
      pDeviceInfo.bUseEdit = true;
      pDeviceInfo.bUseBody = true;
      pDeviceInfo.pDescrition = "입출력 릴레이";
      // Under the two-element layout, the first element runs 0 to 31 and the second 0 to 15. That
      // gives 32 × 16 = 512 combinations for this entry.
      pDeviceInfo.elementCount = 2;
      // The template has one placeholder for each element, matching elementCount 2. The
      // one-element entries further down pair elementCount 1 with {0}, so the count and the
      // placeholders should be changed together.
      pDeviceInfo.pElementFormat = "{0}{1}";
      pDeviceInfo.bUseFirstElementDisplay = true;
      LibrarySolution.PlcElementInfo info1 = new LibrarySolution.PlcElementInfo();
      info1.jinso = 10;
      info1.increaseRate = 1;
      info1.elementLength = 5;
      info1.bUseZeroFill = false;
      // The first element of every two-element entry uses jinso 10, elementLength 5, no zero fill
      // and bUseSimple true. The second element differs only in jinso 16 and elementLength 1.
      info1.bUseSimple = true;
      info1.pElementRangeMin.Add(0);
      info1.pElementRangeMax.Add(31);
      // info1 is added before info2, and that order of adds sets which element is first in
      // pElementInfo.
      pDeviceInfo.pElementInfo.Add(info1);
      LibrarySolution.PlcElementInfo info2 = new LibrarySolution.PlcElementInfo();
      info2.jinso = 16;
      info2.increaseRate = 1;
      // The second element's range of 0 to 15 fits within its elementLength of 1 when jinso is 16.
      info2.elementLength = 1;
      info2.bUseZeroFill = false;
      info2.bUseSimple = true;
      info2.pElementRangeMin.Add(0);
      info2.pElementRangeMax.Add(15);
      pDeviceInfo.pElementInfo.Add(info2);
      item.AddressSetting.Add(pDeviceInfo);

      pDeviceInfo = new LibrarySolution.PLCDeviceInfo();
      pDeviceInfo.devCode = 0x12;
      pDeviceInfo.devName = "M";
      pDeviceInfo.devCount = 1;
      pDeviceInfo.bUseEdit = true;
      pDeviceInfo.bUseBody = true;
      pDeviceInfo.pDescrition = "보조 릴레이";
      pDeviceInfo.elementCount = 2;
      pDeviceInfo.pElementFormat = "{0}{1}";
      pDeviceInfo.bUseFirstElementDisplay = true;
      info1 = new LibrarySolution.PlcElementInfo();
      info1.jinso = 10;
      info1.increaseRate = 1;
      info1.elementLength = 5;
      info1.bUseZeroFill = false;
      info1.bUseSimple = true;
      info1.pElementRangeMin.Add(0);
      // M keeps the same two-element layout with a first range of 0 to 191, which gives 192 × 16 =
      // 3072 combinations.
      info1.pElementRangeMax.Add(191);
      pDeviceInfo.pElementInfo.Add(info1);
      info2 = new LibrarySolution.PlcElementInfo();
      info2.jinso = 16;
      info2.increaseRate = 1;
      info2.elementLength = 1;
      info2.bUseZeroFill = false;
      info2.bUseSimple = true;
      info2.pElementRangeMin.Add(0);
      info2.pElementRangeMax.Add(15);
      pDeviceInfo.pElementInfo.Add(info2);
      item.AddressSetting.Add(pDeviceInfo);

      pDeviceInfo = new LibrarySolution.PLCDeviceInfo();
      pDeviceInfo.devCode = 0x14;
      pDeviceInfo.devName = "K";
      pDeviceInfo.devCount = 1;
      pDeviceInfo.bUseEdit = true;
      pDeviceInfo.bUseBody = true;
      pDeviceInfo.pDescrition = "보조 릴레이[정전]";
      pDeviceInfo.elementCount = 2;
      pDeviceInfo.pElementFormat = "{0}{1}";
      pDeviceInfo.bUseFirstElementDisplay = true;
      info1 = new LibrarySolution.PlcElementInfo();
      info1.jinso = 10;
      info1.increaseRate = 1;
      info1.elementLength = 5;
      info1.bUseZeroFill = false;
      info1.bUseSimple = true;
      info1.pElementRangeMin.Add(0);
      // K has the same first range as P, 0 to 31, so it also yields 512 combinations.
      info1.pElementRangeMax.Add(31);
      pDeviceInfo.pElementInfo.Add(info1);
      info2 = new LibrarySolution.PlcElementInfo();
      info2.jinso = 16;
      info2.increaseRate = 1;
      info2.elementLength = 1;
      info2.bUseZeroFill = false;
      info2.bUseSimple = true;
      info2.pElementRangeMin.Add(0);
      info2.pElementRangeMax.Add(15);
      pDeviceInfo.pElementInfo.Add(info2);
      item.AddressSetting.Add(pDeviceInfo);

      pDeviceInfo = new LibrarySolution.PLCDeviceInfo();
      pDeviceInfo.devCode = 0x15;
      pDeviceInfo.devName = "F";
      pDeviceInfo.devCount = 1;
      pDeviceInfo.bUseEdit = true;
      pDeviceInfo.bUseBody = true;
      pDeviceInfo.pDescrition = "특수 릴레이";
      pDeviceInfo.elementCount = 2;
      pDeviceInfo.pElementFormat = "{0}{1}";
      pDeviceInfo.bUseFirstElementDisplay = true;
      info1 = new LibrarySolution.PlcElementInfo();
      info1.jinso = 10;
      info1.increaseRate = 1;
      info1.elementLength = 5;
      info1.bUseZeroFill = false;
      info1.bUseSimple = true;
      info1.pElementRangeMin.Add(0);
      // F, and L below it, widen the first range to 0 to 63, which gives 64 × 16 = 1024
      // combinations each.
      info1.pElementRangeMax.Add(63);
      pDeviceInfo.pElementInfo.Add(info1);
      info2 = new LibrarySolution.PlcElementInfo();
      info2.jinso = 16;
      info2.increaseRate = 1;
      info2.elementLength = 1;
      info2.bUseZeroFill = false;
      info2.bUseSimple = true;
      info2.pElementRangeMin.Add(0);
      info2.pElementRangeMax.Add(15);
      pDeviceInfo.pElementInfo.Add(info2);
      item.AddressSetting.Add(pDeviceInfo);

      pDeviceInfo = new LibrarySolution.PLCDeviceInfo();
      pDeviceInfo.devCode = 0x18;
      pDeviceInfo.devName = "L";
      pDeviceInfo.devCount = 1;
      pDeviceInfo.bUseEdit = true;
      pDeviceInfo.bUseBody = true;
      pDeviceInfo.pDescrition = "링크 릴레이";
      pDeviceInfo.elementCount = 2;
      pDeviceInfo.pElementFormat = "{0}{1}";
      pDeviceInfo.bUseFirstElementDisplay = true;
      info1 = new LibrarySolution.PlcElementInfo();
      info1.jinso = 10;
      info1.increaseRate = 1;
      info1.elementLength = 5;
      info1.bUseZeroFill = false;
      info1.bUseSimple = true;
      info1.pElementRangeMin.Add(0);
      info1.pElementRangeMax.Add(63);
      pDeviceInfo.pElementInfo.Add(info1);
      info2 = new LibrarySolution.PlcElementInfo();
      info2.jinso = 16;
      info2.increaseRate = 1;
      info2.elementLength = 1;
      info2.bUseZeroFill = false;
      info2.bUseSimple = true;
      info2.pElementRangeMin.Add(0);
      info2.pElementRangeMax.Add(15);
      pDeviceInfo.pElementInfo.Add(info2);
      item.AddressSetting.Add(pDeviceInfo);

      pDeviceInfo = new LibrarySolution.PLCDeviceInfo();
      pDeviceInfo.devCode = 0x1B;
      pDeviceInfo.devName = "T";
      pDeviceInfo.devCount = 1;
      pDeviceInfo.bUseEdit = true;
      pDeviceInfo.bUseBody = true;
      pDeviceInfo.pDescrition = "타이머 접점";
      // T and C still belong to the bUseBody true group with devCount 1. However, they switch to a
      // single element running 0 to 255, with the {0} template.
      pDeviceInfo.elementCount = 1;
      pDeviceInfo.pElementFormat = "{0}";
      pDeviceInfo.bUseFirstElementDisplay = true;
      info1 = new LibrarySolution.PlcElementInfo();
      info1.jinso = 10;
      info1.increaseRate = 1;
      info1.elementLength = 5;
      info1.bUseZeroFill = false;
      info1.bUseSimple = true;
      info1.pElementRangeMin.Add(0);
      // T and C share this 0 to 255 range in both groups. That is 256 values, the same span as the
      // station numbers.
      info1.pElementRangeMax.Add(255);
      pDeviceInfo.pElementInfo.Add(info1);
      item.AddressSetting.Add(pDeviceInfo);

      pDeviceInfo = new LibrarySolution.PLCDeviceInfo();
      pDeviceInfo.devCode = 0x1C;
      pDeviceInfo.devName = "C";
      pDeviceInfo.devCount = 1;
      pDeviceInfo.bUseEdit = true;
      pDeviceInfo.bUseBody = true;
      pDeviceInfo.pDescrition = "카운터 접점";
      pDeviceInfo.elementCount = 1;
      pDeviceInfo.pElementFormat = "{0}";
      pDeviceInfo.bUseFirstElementDisplay = true;
      info1 = new LibrarySolution.PlcElementInfo();
      info1.jinso = 10;
      info1.increaseRate = 1;
      info1.elementLength = 5;
      info1.bUseZeroFill = false;
      info1.bUseSimple = true;
      info1.pElementRangeMin.Add(0);
      info1.pElementRangeMax.Add(255);
      pDeviceInfo.pElementInfo.Add(info1);
      item.AddressSetting.Add(pDeviceInfo);

      // The register group starts here. Every entry from this point has bUseBody false and
      // elementLength 4 instead of 5. P, M, K, F, L and D use devCount 3, while T and C use
      // devCount 1.
      pDeviceInfo = new LibrarySolution.PLCDeviceInfo();
      pDeviceInfo.devCode = 0x50;
      pDeviceInfo.devName = "P";
      pDeviceInfo.devCount = 3;
      pDeviceInfo.bUseEdit = true;
      pDeviceInfo.bUseBody = false;
      pDeviceInfo.pDescrition = "입출력 레지스터";
      pDeviceInfo.elementCount = 1;
      pDeviceInfo.pElementFormat = "{0}";
      pDeviceInfo.bUseFirstElementDisplay = true;
      info1 = new LibrarySolution.PlcElementInfo();
      info1.jinso = 10;
      info1.increaseRate = 1;
      info1.elementLength = 4;
      info1.bUseZeroFill = false;
      info1.bUseSimple = true;
      info1.pElementRangeMin.Add(0);
      // This register P keeps the 0 to 31 first range of the P entry at 0x10 but has no second
      // element, so it covers 32 values instead of 512.
      info1.pElementRangeMax.Add(31);
      pDeviceInfo.pElementInfo.Add(info1);
      item.AddressSetting.Add(pDeviceInfo);

      pDeviceInfo = new LibrarySolution.PLCDeviceInfo();
      pDeviceInfo.devCode = 0x52;
      pDeviceInfo.devName = "M";
      pDeviceInfo.devCount = 3;
      pDeviceInfo.bUseEdit = true;
      pDeviceInfo.bUseBody = false;
      pDeviceInfo.pDescrition = "보조 레지스터";
      pDeviceInfo.elementCount = 1;
      pDeviceInfo.pElementFormat = "{0}";
      pDeviceInfo.bUseFirstElementDisplay = true;
      info1 = new LibrarySolution.PlcElementInfo();
      info1.jinso = 10;
      info1.increaseRate = 1;
      info1.elementLength = 4;
      info1.bUseZeroFill = false;
      info1.bUseSimple = true;
      info1.pElementRangeMin.Add(0);
      // The register M matches the 0 to 191 first range of the M entry at 0x12, which is 192
      // values.
      info1.pElementRangeMax.Add(191);
      pDeviceInfo.pElementInfo.Add(info1);
      item.AddressSetting.Add(pDeviceInfo);

      pDeviceInfo = new LibrarySolution.PLCDeviceInfo();
      pDeviceInfo.devCode = 0x53;
      pDeviceInfo.devName = "K";
      pDeviceInfo.devCount = 3;
      pDeviceInfo.bUseEdit = true;
      pDeviceInfo.bUseBody = false;
      pDeviceInfo.pDescrition = "보조 레지스터[전정]";
      pDeviceInfo.elementCount = 1;
      pDeviceInfo.pElementFormat = "{0}";
      pDeviceInfo.bUseFirstElementDisplay = true;
      info1 = new LibrarySolution.PlcElementInfo();
      info1.jinso = 10;
      info1.increaseRate = 1;
      info1.elementLength = 4;
      info1.bUseZeroFill = false;
      info1.bUseSimple = true;
      info1.pElementRangeMin.Add(0);
      // The register K, F and L entries copy the first range of their counterparts in the first
      // group: 0 to 31, 0 to 63 and 0 to 63.
      info1.pElementRangeMax.Add(31);
      pDeviceInfo.pElementInfo.Add(info1);
      item.AddressSetting.Add(pDeviceInfo);

      pDeviceInfo = new LibrarySolution.PLCDeviceInfo();
      pDeviceInfo.devCode = 0x54;
      pDeviceInfo.devName = "F";
      pDeviceInfo.devCount = 3;
      pDeviceInfo.bUseEdit = true;
      pDeviceInfo.bUseBody = false;
      pDeviceInfo.pDescrition = "특수 레지스터";
      pDeviceInfo.elementCount = 1;
      pDeviceInfo.pElementFormat = "{0}";
      pDeviceInfo.bUseFirstElementDisplay = true;
      info1 = new LibrarySolution.PlcElementInfo();
      info1.jinso = 10;
      info1.increaseRate = 1;
      info1.elementLength = 4;
      info1.bUseZeroFill = false;
      info1.bUseSimple = true;
      info1.pElementRangeMin.Add(0);
      info1.pElementRangeMax.Add(63);
      pDeviceInfo.pElementInfo.Add(info1);
      item.AddressSetting.Add(pDeviceInfo);

      pDeviceInfo = new LibrarySolution.PLCDeviceInfo();
      pDeviceInfo.devCode = 0x58;
      pDeviceInfo.devName = "L";
      pDeviceInfo.devCount = 3;
      pDeviceInfo.bUseEdit = true;
      pDeviceInfo.bUseBody = false;
      pDeviceInfo.pDescrition = "링크 레지스터";
      pDeviceInfo.elementCount = 1;
      pDeviceInfo.pElementFormat = "{0}";
      pDeviceInfo.bUseFirstElementDisplay = true;
      info1 = new LibrarySolution.PlcElementInfo();
      info1.jinso = 10;
      info1.increaseRate = 1;
      info1.elementLength = 4;
      info1.bUseZeroFill = false;
      info1.bUseSimple = true;
      info1.pElementRangeMin.Add(0);
      info1.pElementRangeMax.Add(63);
      pDeviceInfo.pElementInfo.Add(info1);
      item.AddressSetting.Add(pDeviceInfo);

      pDeviceInfo = new LibrarySolution.PLCDeviceInfo();
      pDeviceInfo.devCode = 0x5A;
      pDeviceInfo.devName = "T";
      pDeviceInfo.devCount = 1;
      pDeviceInfo.bUseEdit = true;
      pDeviceInfo.bUseBody = false;
      pDeviceInfo.pDescrition = "타이머 현재값";
      pDeviceInfo.elementCount = 1;
      pDeviceInfo.pElementFormat = "{0}";
      pDeviceInfo.bUseFirstElementDisplay = true;
      info1 = new LibrarySolution.PlcElementInfo();
      info1.jinso = 10;
      info1.increaseRate = 1;
      info1.elementLength = 4;
      info1.bUseZeroFill = false;
      info1.bUseSimple = true;
      info1.pElementRangeMin.Add(0);
      // The register T and C entries keep devCount 1 like their first-group counterparts, unlike
      // the other registers, which use devCount 3.
      info1.pElementRangeMax.Add(255);
      pDeviceInfo.pElementInfo.Add(info1);
      item.AddressSetting.Add(pDeviceInfo);

      pDeviceInfo = new LibrarySolution.PLCDeviceInfo();
      pDeviceInfo.devCode = 0x60;
      pDeviceInfo.devName = "C";
      pDeviceInfo.devCount = 1;
      pDeviceInfo.bUseEdit = true;
      pDeviceInfo.bUseBody = false;
      pDeviceInfo.pDescrition = "카운터 현재값";
      pDeviceInfo.elementCount = 1;
      pDeviceInfo.pElementFormat = "{0}";
      pDeviceInfo.bUseFirstElementDisplay = true;
      info1 = new LibrarySolution.PlcElementInfo();
      info1.jinso = 10;
      info1.increaseRate = 1;
      info1.elementLength = 4;
      info1.bUseZeroFill = false;
      info1.bUseSimple = true;
      info1.pElementRangeMin.Add(0);
      info1.pElementRangeMax.Add(255);
      pDeviceInfo.pElementInfo.Add(info1);
      item.AddressSetting.Add(pDeviceInfo);

      // D has no counterpart in the first group and is the last entry added.
      pDeviceInfo = new LibrarySolution.PLCDeviceInfo();
      pDeviceInfo.devCode = 0x63;
      // Its upper limit of 4999 is the largest range in the table, which fits in the four-digit
      // elementLength set below.
      pDeviceInfo.devName = "D";
      pDeviceInfo.devCount = 3;
      pDeviceInfo.bUseEdit = true;
      pDeviceInfo.bUseBody = false;
      pDeviceInfo.pDescrition = "데이터 레지스터";
      pDeviceInfo.elementCount = 1;
      pDeviceInfo.pElementFormat = "{0}";
      pDeviceInfo.bUseFirstElementDisplay = true;
      info1 = new LibrarySolution.PlcElementInfo();
      info1.jinso = 10;
      info1.increaseRate = 1;
      info1.elementLength = 4;
      info1.bUseZeroFill = false;
      info1.bUseSimple = true;
      info1.pElementRangeMin.Add(0);
      info1.pElementRangeMax.Add(4999);
      pDeviceInfo.pElementInfo.Add(info1);
      item.AddressSetting.Add(pDeviceInfo);

      // The caller receives the fully built setting, and nothing else in this class holds a
      // reference to it.
      return item;
    }

    /// <summary>
    /// Returns one element with jinso 2, increaseRate 1 and elementLength 3. Zero fill and
    /// bUseSimple default to true but can be overridden. For example, SampleBit(0, 7) gives a range
    /// of 0 to 7 with both flags on.
    /// </summary>
    private LibrarySolution.PlcElementInfo SampleBit(uint Min, uint Max, bool bUseZeroFill = true, bool bUseSimple = true)
    {
      LibrarySolution.PlcElementInfo pAElementInfo = new LibrarySolution.PlcElementInfo();

      pAElementInfo.jinso = 2;
      pAElementInfo.increaseRate = 1;
      pAElementInfo.elementLength = 3;
      pAElementInfo.bUseZeroFill = bUseZeroFill;
      pAElementInfo.bUseSimple = bUseSimple;
      // Exactly one Min/Max pair is added to each range list. The values are stored as given, and
      // nothing here compares them.
      pAElementInfo.pElementRangeMin.Add(Min);
      pAElementInfo.pElementRangeMax.Add(Max);

      return pAElementInfo;
    }

    /// <summary>
    /// Same shape as SampleBit, but with jinso 8. Zero fill is fixed on and bUseSimple is fixed
    /// off, and callers cannot change either.
    /// </summary>
    private LibrarySolution.PlcElementInfo SampleOctal(uint Min, uint Max)
    {
      LibrarySolution.PlcElementInfo pAElementInfo = new LibrarySolution.PlcElementInfo();

      pAElementInfo.jinso = 8;
      pAElementInfo.increaseRate = 1;
      pAElementInfo.elementLength = 3;
      pAElementInfo.bUseZeroFill = true;
      pAElementInfo.bUseSimple = false;
      pAElementInfo.pElementRangeMin.Add(Min);
      pAElementInfo.pElementRangeMax.Add(Max);

      return pAElementInfo;
    }

    /// <summary>
    /// Uses jinso 16 with the same fixed flags as SampleOctal. This differs from the jinso 16
    /// elements in Create_MK_200S, which use elementLength 1, no zero fill and bUseSimple true, so
    /// it does not reproduce them.
    /// </summary>
    private LibrarySolution.PlcElementInfo SampleHex(uint Min, uint Max)
    {
      LibrarySolution.PlcElementInfo pAElementInfo = new LibrarySolution.PlcElementInfo();

      pAElementInfo.jinso = 16;
      pAElementInfo.increaseRate = 1;
      pAElementInfo.elementLength = 3;
      pAElementInfo.bUseZeroFill = true;
      pAElementInfo.bUseSimple = false;
      pAElementInfo.pElementRangeMin.Add(Min);
      pAElementInfo.pElementRangeMax.Add(Max);

      return pAElementInfo;
    }

    /// <summary>
    /// Uses jinso 10 and elementLength 4, the same values as the register entries in
    /// Create_MK_200S. Those entries turn zero fill off, however, so passing bUseZeroFill false is
    /// needed for SampleDecimal(0, 4999) to match the D element.
    /// </summary>
    private LibrarySolution.PlcElementInfo SampleDecimal(uint Min, uint Max, bool bUseZeroFill = true, bool bUseSimple = true)
    {
      LibrarySolution.PlcElementInfo pAElementInfo = new LibrarySolution.PlcElementInfo();

      pAElementInfo.jinso = 10;
      pAElementInfo.increaseRate = 1;
      pAElementInfo.elementLength = 4;
      pAElementInfo.bUseZeroFill = bUseZeroFill;
      pAElementInfo.bUseSimple = bUseSimple;
      pAElementInfo.pElementRangeMin.Add(Min);
      pAElementInfo.pElementRangeMax.Add(Max);

      return pAElementInfo;
    }
  }
}
