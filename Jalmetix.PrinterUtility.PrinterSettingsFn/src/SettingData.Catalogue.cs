/*
 * Builds the fixed catalogue of printer setting descriptors that SettingData keeps. The
 * constructor appends one Setting per entry to a private list, then sorts that list once at the
 * end. Each entry combines a small leading number (0 to 13, then 15) and a bit mask with localized
 * title and description resources, a CatId category, and an array of Option choices. Every option
 * value listed here sets only bits inside its entry's mask. Many entries that share a title pass
 * an extra variant number after it, and some add a trailing number, a Traits value, or both. No
 * other state is touched, so the list depends only on this constructor and on how Setting compares
 * during sorting.
 */
using System.Collections.Generic;

namespace Jalmetix.PrinterUtility.PrinterSettingsFn
{
    internal partial class SettingData : ISettingData
    {
        /// <summary>
        /// Holds every Setting built by the constructor below. Because this initializer runs per
        /// instance, each new SettingData starts with a fresh, empty list that the constructor only
        /// appends to and never clears. The element type is the ISetting interface while the
        /// constructor adds concrete Setting objects, so anything reading the list sees the entries
        /// only through that interface.
        /// </summary>
        private List<ISetting> settings = new List<ISetting>();

        /// <summary>
        /// Fills the list in a single pass: each settings.Add call appends one descriptor. The
        /// calls are grouped by ascending leading number (0 to 13, then 15), and within a group
        /// they run roughly from high mask bits to low ones. That written order is not the final
        /// order, because the Sort call at the end rearranges the whole list using Setting's own
        /// comparison. Position in this body matters only for entries that comparison treats as
        /// equal, and List.Sort does not keep such entries in insertion order.
        /// </summary>
        public SettingData()
        {
            // Uses the shortest constructor form: leading number, mask, title, description,
            // category, options. Mask 0x7000 covers three bits and can hold eight raw values,
            // 0x0000 to 0x7000 in steps of 0x1000, but only five are listed: 0x0000 and 0x2000
            // through 0x5000. Raw 0x1000, 0x6000 and 0x7000 have no option here. Worked example of
            // the mask: 0x3C10 & 0x7000 is 0x3000, the value of the third option.
            settings.Add(new Setting(0, 0x7000, Properties.Resources.Setting0_Chinese_Inversion_Command_Title, Properties.Resources.Setting0_Chinese_Inversion_Command_Description, CatId.CharacterEncoding, new IOption[]
               {
                   new Option(Properties.Resources.Setting0_Chinese_Inversion_Command_Op1, 0x0000),
                   new Option(Properties.Resources.Setting0_Chinese_Inversion_Command_Op2, 0x2000),
                   new Option(Properties.Resources.Setting0_Chinese_Inversion_Command_Op3, 0x3000),
                   new Option(Properties.Resources.Setting0_Chinese_Inversion_Command_Op4, 0x4000),
                   new Option(Properties.Resources.Setting0_Chinese_Inversion_Command_Op5, 0x5000)
               }));
            // Mask 0x0C00 is two adjacent bits, and all four combinations are listed: 0x0000,
            // 0x0400, 0x0800 and 0x0C00. Every raw value that fits the mask therefore has an
            // option. These bits sit just below the 0x7000 mask of the entry above and do not
            // overlap it, so the two fields can vary independently within any value that shares
            // leading number 0.
            settings.Add(new Setting(0, 0xC00, Properties.Resources.Setting0_Inversion_Command_Title, Properties.Resources.Setting0_Inversion_Command_Description, CatId.CharacterEncoding, new IOption[]
               {
                    new Option(Properties.Resources.Setting0_Inversion_Command_Op1, 0x0000),
                    new Option(Properties.Resources.Setting0_Inversion_Command_Op2, 0x0400),
                    new Option(Properties.Resources.Setting0_Inversion_Command_Op3, 0x0800),
                    new Option(Properties.Resources.Setting0_Inversion_Command_Op4, 0x0C00)
               }));
            // Single-bit field at 0x200 with one option for clear and one for set. This bit also
            // lies inside the 0x300 masks of MultiByte variants 1 and 2 further down. Those
            // entries therefore overlap this one even though they have a different title.
            settings.Add(new Setting(0, 0x200, Properties.Resources.Setting0_Space_Character_Adornment_Title, Properties.Resources.Setting0_Space_Character_Adornment_Description, CatId.CharacterEncoding, new IOption[]
                {
                     new Option(Properties.Resources.Setting0_Space_Character_Adornment_Op1, 0x0000),
                     new Option(Properties.Resources.Setting0_Space_Character_Adornment_Op2, 0x0200)
                }));
            // First of three MultiByte entries that share one title resource. This one uses the
            // short form without a variant number and the single-bit mask 0x100. It ends with
            // Traits.DependRegionDbcsEnableTraits.Copy, which both later MultiByte entries also
            // read, so all three carry that traits value.
            settings.Add(new Setting(0, 0x100, Properties.Resources.Setting0_MultiByte_Title, Properties.Resources.Setting0_MultiByte_Description, CatId.CharacterEncoding, new IOption[]{
                new Option(Properties.Resources.Setting0_MultiByte_Op1, 0x0000),
                new Option(Properties.Resources.Setting0_MultiByte_Op2, 0x0100)
            }, Traits.DependRegionDbcsEnableTraits.Copy));
            // Variant 1 (the number after the title) widens the mask to 0x300, covering bits 0x100
            // and 0x200. It lists three of the four combinations in a non-ascending order: 0x0200,
            // 0x0000, 0x0100. Raw 0x0300 has no option. The 0x0000 after the option array is a
            // separate trailing argument and equals position zero, which is the option holding
            // 0x0200. This variant also uses its own description resource.
            settings.Add(new Setting(0, 0x300, Properties.Resources.Setting0_MultiByte_Title, 1, Properties.Resources.Setting0_MultiByte_Description_1, CatId.CharacterEncoding, new IOption[]
                {
                    new Option(Properties.Resources.Setting0_MultiByte_Op4, 0x0200),
                    new Option(Properties.Resources.Setting0_MultiByte_Op3, 0x0000),
                    new Option(Properties.Resources.Setting0_MultiByte_Op5, 0x0100),
                },0x0000, Traits.DependRegionDbcsEnableTraits.Copy));
            // Variant 2 keeps mask 0x300 but offers only 0x0000 and 0x0200, so no option in this
            // list sets bit 0x100. Its Op4 label is the same resource that variant 1 ties to
            // 0x0200, so that label keeps its raw value across both variants. Here the trailing
            // 0x0000 equals position zero, the option holding 0x0000.
            settings.Add(new Setting(0, 0x300, Properties.Resources.Setting0_MultiByte_Title, 2, Properties.Resources.Setting0_MultiByte_Description_2, CatId.CharacterEncoding, new IOption[]
                {
                    new Option(Properties.Resources.Setting0_MultiByte_Op6, 0x0000),
                    new Option(Properties.Resources.Setting0_MultiByte_Op4, 0x0200)
                },0x0000, Traits.DependRegionDbcsEnableTraits.Copy));
            // Japanese encoding variant 0 uses mask 0xC0 with three of its four combinations:
            // 0x00, 0x40 and 0x80. Raw 0xC0 has no option. It ends with
            // Traits.JpOnlySupportTraits.Copy, as do the two entries after it. Its description
            // resource differs from the one variant 1 uses.
            settings.Add(new Setting(0, 0xC0, Properties.Resources.Setting0_Jp_Encoding_Title, 0, Properties.Resources.Setting0_Jp_Encoding_Description_TSP800II, CatId.CharacterEncoding, new IOption[]
            { 
                new Option(Properties.Resources.Setting0_Jp_Encoding_Op1, 0x0000),
                new Option(Properties.Resources.Setting0_Jp_Encoding_Op2, 0x0040),
                new Option(Properties.Resources.Setting0_Jp_Encoding_Op3, 0x0080)
            },Traits.JpOnlySupportTraits.Copy));
            // Variant 1 narrows the mask to bit 0x40 alone and swaps the labels: Op2 sits at
            // 0x0000 and Op1 at 0x0040, the reverse of variant 0's assignment. Worked example: raw
            // 0x40 reads as Op2 under variant 0 but as Op1 here. The same bit pattern therefore
            // maps to a different label depending on which variant is in use.
            settings.Add(new Setting(0, 0x40, Properties.Resources.Setting0_Jp_Encoding_Title, 1, Properties.Resources.Setting0_Jp_Encoding_Description, CatId.CharacterEncoding, new IOption[]
            {
                    new Option(Properties.Resources.Setting0_Jp_Encoding_Op2, 0x0000),
                    new Option(Properties.Resources.Setting0_Jp_Encoding_Op1, 0x0040)
            }, Traits.JpOnlySupportTraits.Copy));
            // Single bit 0x20, directly below the 0xC0 encoding field and outside it, so the two
            // do not overlap. It carries the same JpOnlySupportTraits value as the two encoding
            // entries above.
            settings.Add(new Setting(0, 0x20, Properties.Resources.Setting0_SJIS_Kanji_Title, Properties.Resources.Setting0_SJIS_Kanji_Description, CatId.CharacterEncoding, new IOption[]
            {
                new Option(Properties.Resources.Setting0_SJIS_Kanji_Op1, 0x0000),
                new Option(Properties.Resources.Setting0_SJIS_Kanji_Op2, 0x0020)
            }, Traits.JpOnlySupportTraits.Copy));
            // The first of two AsianCharacter entries that have the same mask 0x10, description
            // and options. The second differs only by passing variant number 1. Both are filed
            // under CatId.Region rather than CharacterEncoding and both read
            // Traits.RegionSettingTraits.Copy. Their trailing 0xFF is larger than any position in
            // a two-option list, unlike trailing numbers such as print density's 0x0003, which
            // name a position.
            settings.Add(new Setting(0, 0x10, Properties.Resources.Setting0_AsianCharacter_Title, Properties.Resources.Setting0_AsianCharacter_Description_NoNote, CatId.Region, new IOption[]
           {
               new Option(Properties.Resources.Setting0_AsianCharacter_Op1, 0x0000),
               new Option(Properties.Resources.Setting0_AsianCharacter_Op2, 0x0010)
           }, 0xFF, Traits.RegionSettingTraits.Copy));
            // A variant-1 copy of the entry above. Its option array is built separately, so an
            // edit to one AsianCharacter list leaves the other unchanged.
            settings.Add(new Setting(0, 0x10, Properties.Resources.Setting0_AsianCharacter_Title, 1, Properties.Resources.Setting0_AsianCharacter_Description_NoNote, CatId.Region, new IOption[]
           {
                new Option(Properties.Resources.Setting0_AsianCharacter_Op1, 0x0000),
                new Option(Properties.Resources.Setting0_AsianCharacter_Op2, 0x0010)
           }, 0xFF, Traits.RegionSettingTraits.Copy));
            // First of three FF_Command entries sharing mask 0x0C. Here each option takes two raw
            // values: Op1 owns 0x0000 and 0x0008, and Op2 owns 0x0004 and 0x000C. The label is
            // therefore decided by bit 0x04 alone, and bit 0x08 may be either way. Worked example:
            // raw 0x08 maps to Op1 and raw 0x0C maps to Op2.
            settings.Add(new Setting(0, 0x0C, Properties.Resources.Setting0_FF_Command_Title, 0, Properties.Resources.Setting0_FF_Command_Description, CatId.PageControl, new IOption[]
          {
               new Option(Properties.Resources.Setting0_FF_Command_Cutter_Op1, 0x0000, 0x0008),
               new Option(Properties.Resources.Setting0_FF_Command_Cutter_Op2, 0x0004, 0x000C)
          }));
            // Variant 1 repeats variant 0's value pairing exactly, 0x0000/0x0008 and
            // 0x0004/0x000C, but draws its two labels from the TearBar resources instead of the
            // Cutter ones. The two variants differ only in wording.
            settings.Add(new Setting(0, 0x0C, Properties.Resources.Setting0_FF_Command_Title, 1, Properties.Resources.Setting0_FF_Command_Description, CatId.PageControl, new IOption[]{
                new Option(Properties.Resources.Setting0_FF_Command_TearBar_Op1, 0x0000, 0x0008),
                new Option(Properties.Resources.Setting0_FF_Command_TearBar_Op2, 0x0004, 0x000C)
            }));
            // Variant 2 keeps the 0x0000/0x0008 pair but splits the other pair: 0x0004 gets Op3
            // and 0x000C gets Op4. So bit 0x08 matters here whenever bit 0x04 is set. Worked
            // example: raw 0x0C is Op2 under variants 0 and 1 but Op4 under this variant.
            settings.Add(new Setting(0, 0x0C, Properties.Resources.Setting0_FF_Command_Title, 2, Properties.Resources.Setting0_FF_Command_Description, CatId.PageControl, new IOption[]
            {
                    new Option(Properties.Resources.Setting0_FF_Command_Cutter_Op1, 0x0000, 0x0008),
                    new Option(Properties.Resources.Setting0_FF_Command_Cutter_Op3, 0x0004),
                    new Option(Properties.Resources.Setting0_FF_Command_Cutter_Op4, 0x000C)
                }));


            // Group 1 starts here. Mask 0xC000 covers the top two bits with three of four
            // combinations listed; raw 0xC000 has no option. The single-bit mask 0x4000 of the
            // next entry falls inside this field, so the two entries overlap.
            settings.Add(new Setting(1, 0xC000, Properties.Resources.Setting1_Operation_Paper_Autoload_Tile, Properties.Resources.Setting1_Operation_Paper_Autoload_Description, CatId.PageControl, new IOption[]
           {
              new Option(Properties.Resources.Setting1_Operation_Paper_Autoload_Op1, 0x0000),
              new Option(Properties.Resources.Setting1_Operation_Paper_Autoload_Op2, 0x4000),
              new Option(Properties.Resources.Setting1_Operation_Paper_Autoload_Op3, 0x8000)
           }));
            // Mask 0x4000 is the upper bit of the autoload entry's 0xC000 field. A value of 0x4000
            // therefore matches Op2 in both entries, under different titles. Nothing in this
            // constructor checks for or rejects overlapping masks.
            settings.Add(new Setting(1, 0x4000, Properties.Resources.Setting1_Operation_Online_Recover_Title, Properties.Resources.Setting1_Operation_Online_Recover_Description, CatId.PageControl, new IOption[]
           {
                new Option(Properties.Resources.Setting1_Operation_Online_Recover_Op1, 0x0000),
                new Option(Properties.Resources.Setting1_Operation_Online_Recover_Op2, 0x4000)
           }));
            // Single bit 0x1000, just below the 0xC000 field and outside it. Its labels come from
            // the Cutter-named resources of this title.
            settings.Add(new Setting(1, 0x1000, Properties.Resources.Setting1_Operation_Power_On_Title, Properties.Resources.Setting1_Operation_Power_On_Description, CatId.PageControl, new IOption[]
            {
                    new Option(Properties.Resources.Setting1_Operation_Power_On_Cutter_Op1, 0x0000),
                    new Option(Properties.Resources.Setting1_Operation_Power_On_Cutter_Op2, 0x1000)
            }));
            // Bit 0x0800 is filed under CatId.MechanicalControl while its neighbours in group 1
            // use PageControl. The category is chosen per entry and is independent of the leading
            // number.
            settings.Add(new Setting(1, 0x0800, Properties.Resources.Setting1_Operation_Position_Correction_After_Cut_Title, Properties.Resources.Setting1_Operation_Position_Correction_After_Cut_Description, CatId.MechanicalControl, new IOption[]
            {
                new Option(Properties.Resources.Setting1_Operation_Position_Correction_After_Cut_Op1, 0x0000),
                new Option(Properties.Resources.Setting1_Operation_Position_Correction_After_Cut_Op2, 0x0800)
            }));
            // Bit 0x0400 here is also the upper bit of the 0x0600 masks used by TopMargin variants
            // 0 to 4 and 7 below. A raw 0x0400 therefore appears in both this entry and those
            // variants.
            settings.Add(new Setting(1, 0x0400, Properties.Resources.Setting1_Black_Mark_Error_Recovery_Title, Properties.Resources.Setting1_Black_Mark_Error_Recovery_Description, CatId.PageControl, new IOption[]
            {
                new Option(Properties.Resources.Setting1_Black_Mark_Error_Recovery_Op1, 0x0000),
                new Option(Properties.Resources.Setting1_Black_Mark_Error_Recovery_Op2, 0x0400)
            }));
            // First of nine TopMargin entries, variants 0 to 8, all sharing one title resource.
            // Variant 0 uses mask 0x0600 with all four combinations, 0x0000, 0x0200, 0x0400 and
            // 0x0600, each with its own label from one label set. Its description resource carries
            // the _2 suffix.
            settings.Add(new Setting(1, 0x0600, Properties.Resources.Setting1_Adjust_TopMargin_Title, 0, Properties.Resources.Setting1_Adjust_TopMargin_Description_NoBlackMark_2, CatId.PageControl, new IOption[]
         {
              new Option(Properties.Resources.Setting1_Adjust_TopMargin_TSP800II_Op1, 0x0000),
              new Option(Properties.Resources.Setting1_Adjust_TopMargin_TSP800II_Op2, 0x0200),
              new Option(Properties.Resources.Setting1_Adjust_TopMargin_TSP800II_Op3, 0x0400),
              new Option(Properties.Resources.Setting1_Adjust_TopMargin_TSP800II_Op4, 0x0600)
         }));
            // Variant 1 keeps variant 0's mask, values and description but takes its four labels
            // from a different resource set. A raw value maps to the same position in both lists,
            // only with different text.
            settings.Add(new Setting(1, 0x0600, Properties.Resources.Setting1_Adjust_TopMargin_Title, 1, Properties.Resources.Setting1_Adjust_TopMargin_Description_NoBlackMark_2, CatId.PageControl, new IOption[]
            {
                    new Option(Properties.Resources.Setting1_Adjust_TopMargin_TSP700II_Op1, 0x0000),
                    new Option(Properties.Resources.Setting1_Adjust_TopMargin_TSP700II_Op2, 0x0200),
                    new Option(Properties.Resources.Setting1_Adjust_TopMargin_TSP700II_Op3, 0x0400),
                    new Option(Properties.Resources.Setting1_Adjust_TopMargin_TSP700II_Op4, 0x0600)
            }));
            // Variant 2 folds 0x0000 and 0x0400 into its first label, so three labels cover all
            // four raw values. Under this variant raw 0x0400 reads the same as 0x0000, while
            // variants 0 and 1 keep them apart. Its description resource lacks the _2 suffix.
            settings.Add(new Setting(1, 0x0600, Properties.Resources.Setting1_Adjust_TopMargin_Title, 2, Properties.Resources.Setting1_Adjust_TopMargin_Description_NoBlackMark, CatId.PageControl, new IOption[]
               {
                new Option(Properties.Resources.Setting1_Adjust_TopMargin_TSP800_Op1, 0x0000, 0x0400),
                new Option(Properties.Resources.Setting1_Adjust_TopMargin_TSP800_Op2, 0x0200),
                new Option(Properties.Resources.Setting1_Adjust_TopMargin_TSP800_Op3, 0x0600),
               }));
            // Variant 3 repeats variant 2's pairing, 0x0000 with 0x0400, then 0x0200, then 0x0600,
            // using the Page-named label resources. Mask and description are unchanged.
            settings.Add(new Setting(1, 0x0600, Properties.Resources.Setting1_Adjust_TopMargin_Title, 3, Properties.Resources.Setting1_Adjust_TopMargin_Description_NoBlackMark, CatId.PageControl, new IOption[]
            {
                new Option(Properties.Resources.Setting1_Adjust_TopMargin_TSP800_Page_Op1, 0x0000, 0x0400),
                new Option(Properties.Resources.Setting1_Adjust_TopMargin_TSP800_Page_Op2, 0x0200),
                new Option(Properties.Resources.Setting1_Adjust_TopMargin_TSP800_Page_Op3, 0x0600)
            }));

            // Variant 4 uses the same three-label pairing as variants 2 and 3 with its own label
            // set. It switches back to the _2 description resource used by variants 0 and 1.
            settings.Add(new Setting(1, 0x0600, Properties.Resources.Setting1_Adjust_TopMargin_Title, 4, Properties.Resources.Setting1_Adjust_TopMargin_Description_NoBlackMark_2, CatId.PageControl, new IOption[]
            {
                    new Option(Properties.Resources.Setting1_Adjust_TopMargin_FVP10_Op1, 0x0000, 0x0400),
                    new Option(Properties.Resources.Setting1_Adjust_TopMargin_FVP10_Op2, 0x0200),
                    new Option(Properties.Resources.Setting1_Adjust_TopMargin_FVP10_Op3, 0x0600)
            }));
            // Variants 5 and 6 shrink the mask to the single bit 0x0200 and use identical labels:
            // Op11 at 0x0000 and Op13 at 0x0200. Their description resource is the one without the
            // _2 suffix.
            settings.Add(new Setting(1, 0x0200, Properties.Resources.Setting1_Adjust_TopMargin_Title, 5, Properties.Resources.Setting1_Adjust_TopMargin_Description_NoBlackMark, CatId.PageControl, new IOption[]
            {
                new Option(Properties.Resources.Setting1_Adjust_TopMargin_Op11, 0x0000),
                new Option(Properties.Resources.Setting1_Adjust_TopMargin_Op13, 0x0200)
            }));
            // A duplicate of variant 5 under number 6. The two option arrays are separate objects,
            // so an edit to one does not carry over to the other.
            settings.Add(new Setting(1, 0x0200, Properties.Resources.Setting1_Adjust_TopMargin_Title, 6, Properties.Resources.Setting1_Adjust_TopMargin_Description_NoBlackMark, CatId.PageControl, new IOption[]
           {
                new Option(Properties.Resources.Setting1_Adjust_TopMargin_Op11, 0x0000),
                new Option(Properties.Resources.Setting1_Adjust_TopMargin_Op13, 0x0200)
           }));

            // Variant 7 lists its options out of numeric order: 0x0200, then 0x0000 together with
            // 0x0600, then 0x0400. The trailing 0x0001 equals the zero-based position of the
            // option holding 0x0000, which is the second one. Worked example: raw 0x0600 also
            // lands on that second option, Op2.
            settings.Add(new Setting(1, 0x0600, Properties.Resources.Setting1_Adjust_TopMargin_Title, 7, Properties.Resources.Setting1_Adjust_TopMargin_Description_NoBlackMark_2, CatId.PageControl, new IOption[]
           {
                new Option(Properties.Resources.Setting1_Adjust_TopMargin_TUP500_Op1, 0x0200),
                new Option(Properties.Resources.Setting1_Adjust_TopMargin_TUP500_Op2, 0x0000,0x0600),
                new Option(Properties.Resources.Setting1_Adjust_TopMargin_TUP500_Op3, 0x0400)
           }, 0x0001));
            // Variant 8 is another single-bit 0x0200 entry, but its labels are Op15 at 0x0000 and
            // Op3 at 0x0200, not the Op11/Op13 pair used by variants 5 and 6.
            settings.Add(new Setting(1, 0x0200, Properties.Resources.Setting1_Adjust_TopMargin_Title, 8, Properties.Resources.Setting1_Adjust_TopMargin_Description_NoBlackMark, CatId.PageControl, new IOption[]
            {
                new Option(Properties.Resources.Setting1_Adjust_TopMargin_Op15, 0x0000),
                new Option(Properties.Resources.Setting1_Adjust_TopMargin_Op3, 0x0200)
            }));
            // Bit 0x0100 sits just below the 0x0600 TopMargin field and outside it. This is the
            // short form, with no variant number and no trailing argument.
            settings.Add(new Setting(1, 0x0100, Properties.Resources.Setting1_BlackMark_Title, Properties.Resources.Setting1_BlackMark_Description, CatId.MechanicalControl, new IOption[]
            {
                new Option(Properties.Resources.Setting1_BlackMark_Op1, 0x0000),
                new Option(Properties.Resources.Setting1_BlackMark_Op2, 0x0100)
            }));
            // Variant 1 of the black-mark setting uses a separate title resource (Title_1) but the
            // same description and the same two options as the entry above. Its trailing 0x0000
            // equals position zero, the option holding 0x0000.
            settings.Add(new Setting(1, 0x0100, Properties.Resources.Setting1_BlackMark_Title_1, 1, Properties.Resources.Setting1_BlackMark_Description, CatId.MechanicalControl, new IOption[]
            {
                new Option(Properties.Resources.Setting1_BlackMark_Op1, 0x0000),
                new Option(Properties.Resources.Setting1_BlackMark_Op2, 0x0100)
            }, 0x0000));
            // Bit 0x80 is filed under CatId.CharacterEncoding although most nearby group-1 entries
            // use PageControl or MechanicalControl. Variant 1 below uses the same bit with the
            // labels reversed.
            settings.Add(new Setting(1, 0x80, Properties.Resources.Setting1_Font_Type_ESCPOS_Title, Properties.Resources.Setting1_Font_Type_ESCPOS_Description, CatId.CharacterEncoding, new IOption[]
            {
                    new Option(Properties.Resources.Setting1_Font_Type_ESCPOS_Op1, 0x0000),
                    new Option(Properties.Resources.Setting1_Font_Type_ESCPOS_Op2, 0x0080)
            }));
            // Variant 1 swaps the labels of the entry above: Op2 now sits at 0x0000 and Op1 at
            // 0x0080. Worked example: raw 0x80 reads as Op2 under variant 0 but as Op1 here.
            settings.Add(new Setting(1, 0x80, Properties.Resources.Setting1_Font_Type_ESCPOS_Title, 1, Properties.Resources.Setting1_Font_Type_ESCPOS_Description, CatId.CharacterEncoding, new IOption[]
            {
                    new Option(Properties.Resources.Setting1_Font_Type_ESCPOS_Op2, 0x0000),
                    new Option(Properties.Resources.Setting1_Font_Type_ESCPOS_Op1, 0x0080)
            }));
            // Bit 0x40, directly below the 0x80 font field. The trailing comma after the last
            // option is valid C# in an array initializer and adds no element.
            settings.Add(new Setting(1, 0x40, Properties.Resources.Setting1_Font_Type_LineMode_Title, Properties.Resources.Setting1_Font_Type_LineMode_Description, CatId.CharacterEncoding, new IOption[]{
                new Option(Properties.Resources.Setting1_Font_Type_LineMode_Op1, 0x0000),
                new Option(Properties.Resources.Setting1_Font_Type_LineMode_Op2, 0x0040),
                }));
            // This list is built as an Option[] rather than an IOption[], and it is accepted in
            // the same argument position. Because the array's runtime element type is Option,
            // storing a different IOption implementation into it later would throw
            // ArrayTypeMismatchException.
            settings.Add(new Setting(1, 0x0010, Properties.Resources.Setting1_Zero_Character_Title, Properties.Resources.Setting1_Zero_Character_Description, CatId.CharacterEncoding, new Option[]
                 {
                    new Option(Properties.Resources.Setting1_Zero_Character_Op1, 0x0000),
                    new Option(Properties.Resources.Setting1_Zero_Character_Op2, 0x0010)
                 }));
            // Variant 0 of the international character setting uses mask 0x0F, a four-bit field of
            // sixteen possible values. After the first 0x0000 the values are written in decimal,
            // running 1 to 13, for fourteen options in total. Raw 14 and 15 have no option here.
            // Like the entry that follows, it reads Traits.DependRegionSbcsEnableTraits.Copy.
            settings.Add(new Setting(1, 0x0F, Properties.Resources.Setting1_International_Chr_Title, 0, Properties.Resources.Setting1_International_Chr_Description, CatId.CharacterEncoding,
                new Option[]{
                    new Option(Properties.Resources.Setting1_International_Chr_Op1, 0x0000),
                    new Option(Properties.Resources.Setting1_International_Chr_Op2, 1),
                    new Option(Properties.Resources.Setting1_International_Chr_Op3, 2),
                    new Option(Properties.Resources.Setting1_International_Chr_Op4, 3),
                    new Option(Properties.Resources.Setting1_International_Chr_Op5, 4),
                    new Option(Properties.Resources.Setting1_International_Chr_Op6, 5),
                    new Option(Properties.Resources.Setting1_International_Chr_Op7, 6),
                    new Option(Properties.Resources.Setting1_International_Chr_Op8, 7),
                    new Option(Properties.Resources.Setting1_International_Chr_Op9, 8),
                    new Option(Properties.Resources.Setting1_International_Chr_Op10, 9),
                    new Option(Properties.Resources.Setting1_International_Chr_Op11, 10),
                    new Option(Properties.Resources.Setting1_International_Chr_Op12, 11),
                    new Option(Properties.Resources.Setting1_International_Chr_Op13, 12),
                    new Option(Properties.Resources.Setting1_International_Chr_Op14, 13),
                }, Traits.DependRegionSbcsEnableTraits.Copy));
            // Variant 1 keeps variant 0's first fourteen label/value pairs and adds Op15 at 14 and
            // Op16 at 15, so every value of the 0x0F field has an option. The two variants agree
            // on 0 to 13 and differ only at 14 and 15.
            settings.Add(new Setting(1, 0x0F, Properties.Resources.Setting1_International_Chr_Title, 1, Properties.Resources.Setting1_International_Chr_Description, CatId.CharacterEncoding, new IOption[]{
                    new Option(Properties.Resources.Setting1_International_Chr_Op1, 0x0000),
                    new Option(Properties.Resources.Setting1_International_Chr_Op2, 1),
                    new Option(Properties.Resources.Setting1_International_Chr_Op3, 2),
                    new Option(Properties.Resources.Setting1_International_Chr_Op4, 3),
                    new Option(Properties.Resources.Setting1_International_Chr_Op5, 4),
                    new Option(Properties.Resources.Setting1_International_Chr_Op6, 5),
                    new Option(Properties.Resources.Setting1_International_Chr_Op7, 6),
                    new Option(Properties.Resources.Setting1_International_Chr_Op8, 7),
                    new Option(Properties.Resources.Setting1_International_Chr_Op9, 8),
                    new Option(Properties.Resources.Setting1_International_Chr_Op10, 9),
                    new Option(Properties.Resources.Setting1_International_Chr_Op11, 10),
                    new Option(Properties.Resources.Setting1_International_Chr_Op12, 11),
                    new Option(Properties.Resources.Setting1_International_Chr_Op13, 12),
                    new Option(Properties.Resources.Setting1_International_Chr_Op14, 13),
                    new Option(Properties.Resources.Setting1_International_Chr_Op15, 14),
                    new Option(Properties.Resources.Setting1_International_Chr_Op16, 15)
                }, Traits.DependRegionSbcsEnableTraits.Copy));

            // Group 2 starts with bit 0x8000. This entry reads Traits.HiddenTraits.Copy, a traits
            // value that many later entries in groups 2, 4, 5, 7 and 10 to 13 also use.
            settings.Add(new Setting(2, 0x8000, Properties.Resources.Setting2_Refresh_Title, Properties.Resources.Setting2_Refresh_Description, CatId.MechanicalControl, new IOption[]
           {
                new Option(Properties.Resources.Setting2_Refresh_Op1, 0x0000),
                new Option(Properties.Resources.Setting2_Refresh_Op2, 0x8000)
           }, Traits.HiddenTraits.Copy));
            // Bit 0x4000 with no traits argument, unlike the entry above. The category is again
            // MechanicalControl.
            settings.Add(new Setting(2, 0x4000, Properties.Resources.Setting2_Recovery_After_Error_Title, Properties.Resources.Setting2_Recovery_After_Error_Decription, CatId.MechanicalControl, new IOption[]
            {
                    new Option(Properties.Resources.Setting2_Recovery_After_Error_Op1, 0x0000),
                    new Option(Properties.Resources.Setting2_Recovery_After_Error_Op2, 0x4000)
            }));
            // Variant 0 of the upside-down setting reads Traits.HiddenTraits.Copy. Variant 1 just
            // below has the same mask, description and options but passes no traits argument, so
            // the two differ only in the variant number and the traits.
            settings.Add(new Setting(2, 0x1000, Properties.Resources.Setting2_Upside_Down_Title, Properties.Resources.Setting2_Upside_Down_Description, CatId.PageControl, new IOption[]
            {
                new Option(Properties.Resources.Setting2_Upside_Down_Op1, 0x0000),
                new Option(Properties.Resources.Setting2_Upside_Down_Op2, 0x1000),
            }, Traits.HiddenTraits.Copy));
            // The variant-1 form of the entry above, differing only by having no traits argument.
            settings.Add(new Setting(2, 0x1000, Properties.Resources.Setting2_Upside_Down_Title, 1, Properties.Resources.Setting2_Upside_Down_Description, CatId.PageControl, new IOption[]
            {
                new Option(Properties.Resources.Setting2_Upside_Down_Op1, 0x0000),
                new Option(Properties.Resources.Setting2_Upside_Down_Op2, 0x1000),
            }));
            // Paper width variant 0 uses mask 0x0E00, three bits, and lists six of its eight
            // values. The labels come in pairs that differ only by bit 0x0800: Op1/Op2 at
            // 0x0000/0x0800, Op3/Op4 at 0x0200/0x0A00, Op5/Op6 at 0x0400/0x0C00. Bits 0x0600 pick
            // the pair. Raw 0x0600 and 0x0E00 have no option.
            settings.Add(new Setting(2, 0x0E00, Properties.Resources.Setting2_Paper_Width_Title, 0, Properties.Resources.Setting2_Paper_Width_Description_SP700, CatId.PageControl, new IOption[]
           {
              new Option(Properties.Resources.Setting2_Paper_Width_Op1, 0x0000),
              new Option(Properties.Resources.Setting2_Paper_Width_Op2, 0x0800),
              new Option(Properties.Resources.Setting2_Paper_Width_Op3, 0x0200),
              new Option(Properties.Resources.Setting2_Paper_Width_Op4, 0x0A00),
              new Option(Properties.Resources.Setting2_Paper_Width_Op5, 0x0400),
              new Option(Properties.Resources.Setting2_Paper_Width_Op6, 0x0C00)
           }));
            // Variant 1 reverses how every pair uses bit 0x0800: Op1 now sits at 0x0800 and Op2 at
            // 0x0000, and likewise for the other pairs. The trailing 0x0001 equals the position of
            // the 0x0000 option, which is now second. Worked example: raw 0x0A00 is Op4 under
            // variant 0 but Op3 here.
            settings.Add(new Setting(2, 0x0E00, Properties.Resources.Setting2_Paper_Width_Title, 1, Properties.Resources.Setting2_Paper_Width_Description_SP700, CatId.PageControl, new IOption[]{
                new Option(Properties.Resources.Setting2_Paper_Width_Op1, 0x0800),
                new Option(Properties.Resources.Setting2_Paper_Width_Op2, 0x0000),
                new Option(Properties.Resources.Setting2_Paper_Width_Op3, 0x0A00),
                new Option(Properties.Resources.Setting2_Paper_Width_Op4, 0x0200),
                new Option(Properties.Resources.Setting2_Paper_Width_Op5, 0x0C00),
                new Option(Properties.Resources.Setting2_Paper_Width_Op6, 0x0400)
            }, 0x0001));
            // Variant 2 narrows the mask to 0x0C00, dropping bit 0x0200, so Op3 and Op4 are
            // absent. Op1, Op2, Op5 and Op6 keep variant 0's values. It uses a different
            // description resource from variants 0 and 1.
            settings.Add(new Setting(2, 0x0C00, Properties.Resources.Setting2_Paper_Width_Title, 2, Properties.Resources.Setting2_Paper_Width_Description_SP500, CatId.PageControl, new IOption[]{
                new Option(Properties.Resources.Setting2_Paper_Width_Op1, 0x0000),
                new Option(Properties.Resources.Setting2_Paper_Width_Op2, 0x0800),
                new Option(Properties.Resources.Setting2_Paper_Width_Op5, 0x0400),
                new Option(Properties.Resources.Setting2_Paper_Width_Op6, 0x0C00)
            }));
            // Variant 3 is variant 2 with bit 0x0800 reversed in each pair. The trailing 0x0001
            // again names the second position, Op2 at 0x0000. Worked example: raw 0x0C00 is Op6 in
            // variant 2 but Op5 here.
            settings.Add(new Setting(2, 0x0C00, Properties.Resources.Setting2_Paper_Width_Title, 3, Properties.Resources.Setting2_Paper_Width_Description_SP500, CatId.PageControl, new IOption[]{
                new Option(Properties.Resources.Setting2_Paper_Width_Op1, 0x0800),
                new Option(Properties.Resources.Setting2_Paper_Width_Op2, 0x0000),
                new Option(Properties.Resources.Setting2_Paper_Width_Op5, 0x0C00),
                new Option(Properties.Resources.Setting2_Paper_Width_Op6, 0x0400)
            }, 0x0001));

            // First of three print-start-timing variants, each with its own description resource.
            // This one covers only bit 0x0100.
            settings.Add(new Setting(2, 0x0100, Properties.Resources.Setting2_Print_Start_Timing_Title, 0, Properties.Resources.Setting2_Print_Start_Timing_Description_0, CatId.MechanicalControl, new IOption[]
                {
                    new Option(Properties.Resources.Setting2_Print_Start_Timing_Op1, 0x0000),
                    new Option(Properties.Resources.Setting2_Print_Start_Timing_Op2, 0x0100)
                }));
            // Variant 1's mask 0x0500 joins two bits that are not adjacent, 0x0100 and 0x0400,
            // leaving out bit 0x0200 between them. Its four options cover every combination of
            // those two bits. Worked example: 0x0700 & 0x0500 is 0x0500, which is Op4.
            settings.Add(new Setting(2, 0x0500, Properties.Resources.Setting2_Print_Start_Timing_Title, 1, Properties.Resources.Setting2_Print_Start_Timing_Description_1, CatId.MechanicalControl, new IOption[]
                {
                    new Option(Properties.Resources.Setting2_Print_Start_Timing_Op1, 0x0000),
                    new Option(Properties.Resources.Setting2_Print_Start_Timing_Op2, 0x0100),
                    new Option(Properties.Resources.Setting2_Print_Start_Timing_Op3, 0x0400),
                    new Option(Properties.Resources.Setting2_Print_Start_Timing_Op4, 0x0500)
                }));
            // Variant 2 keeps only bit 0x0400 and relabels it: Op3 at 0x0000 and Op4 at 0x0400. In
            // variant 1, 0x0400 alone is Op3 and both bits together are Op4, so raw 0x0400 reads
            // as Op4 here but Op3 there.
            settings.Add(new Setting(2, 0x0400, Properties.Resources.Setting2_Print_Start_Timing_Title, 2, Properties.Resources.Setting2_Print_Start_Timing_Description_2, CatId.MechanicalControl, new IOption[]
               {
                new Option(Properties.Resources.Setting2_Print_Start_Timing_Op3, 0x0000),
                new Option(Properties.Resources.Setting2_Print_Start_Timing_Op4, 0x0400)
               }));
            // Bit 0x80 here is also used by the three PrinterPerformance entries that follow, each
            // under a different title. All four entries overlap at this bit.
            settings.Add(new Setting(2, 0x80, Properties.Resources.Setting2_Carbon_Copy_Paper_Title, Properties.Resources.Setting2_Carbon_Copy_Paper_Description, CatId.MechanicalControl, new IOption[]
            {
                new Option(Properties.Resources.Setting2_Carbon_Copy_Paper_Op1, 0x0000),
                new Option(Properties.Resources.Setting2_Carbon_Copy_Paper_Op2, 0x0080)
            }));
            // PrinterPerformance variant 0: Op1 at 0x0000 and Op2 at 0x0080.
            settings.Add(new Setting(2, 0x80, Properties.Resources.Setting2_PrinterPerformance_Title, 0, Properties.Resources.Setting2_PrinterPerformance_Description, CatId.MechanicalControl, new IOption[]
                {
                    new Option(Properties.Resources.Setting2_PrinterPerformance_Op1, 0x0000),
                    new Option(Properties.Resources.Setting2_PrinterPerformance_Op2, 0x0080)
                }));
            // Variant 1 reverses variant 0's labels, putting Op2 at 0x0000 and Op1 at 0x0080, with
            // the same description resource.
            settings.Add(new Setting(2, 0x80, Properties.Resources.Setting2_PrinterPerformance_Title, 1, Properties.Resources.Setting2_PrinterPerformance_Description, CatId.MechanicalControl, new IOption[]
                {
                    new Option(Properties.Resources.Setting2_PrinterPerformance_Op2, 0x0000),
                    new Option(Properties.Resources.Setting2_PrinterPerformance_Op1, 0x0080)
                }));
            // Variant 2 has the same label/value pairing as variant 0 but a different description
            // resource (Description_1).
            settings.Add(new Setting(2, 0x80, Properties.Resources.Setting2_PrinterPerformance_Title, 2, Properties.Resources.Setting2_PrinterPerformance_Description_1, CatId.MechanicalControl, new IOption[]
                {
                    new Option(Properties.Resources.Setting2_PrinterPerformance_Op1, 0x0000),
                    new Option(Properties.Resources.Setting2_PrinterPerformance_Op2, 0x0080)
                }));
            // Bit 0x40, directly below the 0x80 field shared by the four entries above.
            settings.Add(new Setting(2, 0x40, Properties.Resources.Setting2_Autoload_Title, Properties.Resources.Setting2_Autoload_Description, CatId.MechanicalControl, new IOption[]
            {
                new Option(Properties.Resources.Setting2_Autoload_Op1, 0x0000),
                new Option(Properties.Resources.Setting2_Autoload_Op2, 0x0040)
            }));
            // Print speed variant 0 uses mask 0x30 and lists its options from high to low: 0x20,
            // 0x10, 0x00. Raw 0x30 has no option. The trailing 0x0002 equals the zero-based
            // position of the option holding 0x0000, the last one.
            settings.Add(new Setting(2, 0x30, Properties.Resources.Setting2_Print_Speed_Title, 0, Properties.Resources.Setting2_Print_Speed_Description, CatId.MechanicalControl, new IOption[]
                {
                    new Option(Properties.Resources.Setting2_Print_Speed_Op3, 0x0020),
                    new Option(Properties.Resources.Setting2_Print_Speed_Op2, 0x0010),
                    new Option(Properties.Resources.Setting2_Print_Speed_Op1, 0x0000)
                }, 0x0002));
            // Variant 1 gives 0x0000 a new label, Op4, and moves Op1 to 0x0030, so Op1 means
            // 0x0000 in variant 0 but 0x0030 here. The trailing 0x0002 still names the option
            // holding 0x0000, which is third in this list.
            settings.Add(new Setting(2, 0x30, Properties.Resources.Setting2_Print_Speed_Title, 1, Properties.Resources.Setting2_Print_Speed_Description, CatId.MechanicalControl, new IOption[]
                {
                    new Option(Properties.Resources.Setting2_Print_Speed_Op3, 0x0020),
                    new Option(Properties.Resources.Setting2_Print_Speed_Op2, 0x0010),
                    new Option(Properties.Resources.Setting2_Print_Speed_Op4, 0x0000),
                    new Option(Properties.Resources.Setting2_Print_Speed_Op1, 0x0030)
                }, 0x0002));
            // Single bit 0x08, again passed as an Option[] rather than an IOption[]. It sits just
            // below the 0x30 speed field and does not overlap it.
            settings.Add(new Setting(2, 0x08, Properties.Resources.Setting2_Contextual_AutoCut_Title, Properties.Resources.Setting2_Contextual_AutoCut_Description, CatId.MechanicalControl, new Option[]
              {
                    new Option(Properties.Resources.Setting2_Contextual_AutoCut_Op1, 0x0000),
                    new Option(Properties.Resources.Setting2_Contextual_AutoCut_Op2, 0x0008)
              }));

            // Mask 0x07 has seven labels over eight raw values. Op_1 to Op_3 take 7, 6 and 5; Op_4
            // takes both 0 and 4; Op_5 to Op_7 take 1, 2 and 3. The list follows label order, not
            // numeric order. The trailing 0x0003 is the zero-based position of Op_4, the option
            // holding 0x0000. Worked example: raw 0x04 reads as Op_4, the same as raw 0.
            settings.Add(new Setting(2, 0x07, Properties.Resources.Setting2_Print_Density_Title, Properties.Resources.Setting2_Print_Density_Description, CatId.MechanicalControl, new IOption[]
            {
                new Option(Properties.Resources.Setting2_Print_Density_Op_1, 0x0007),
                new Option(Properties.Resources.Setting2_Print_Density_Op_2, 0x0006),
                new Option(Properties.Resources.Setting2_Print_Density_Op_3, 0x0005),
                new Option(Properties.Resources.Setting2_Print_Density_Op_4, 0x0000, 0x0004),
                new Option(Properties.Resources.Setting2_Print_Density_Op_5, 0x0001),
                new Option(Properties.Resources.Setting2_Print_Density_Op_6, 0x0002),
                new Option(Properties.Resources.Setting2_Print_Density_Op_7, 0x0003),
            }, 0x0003));
            // Variant 1 narrows the mask to 0x0003 and keeps Op_4 to Op_7 at values 0 to 3,
            // matching variant 0's labels for those values. Bit 0x04 falls outside this mask. The
            // same two bits form the near-end sensor field of the next entry.
            settings.Add(new Setting(2, 0x0003, Properties.Resources.Setting2_Print_Density_Title, 1, Properties.Resources.Setting2_Print_Density_Description_BSC10, CatId.MechanicalControl, new IOption[]
              {
                    new Option(Properties.Resources.Setting2_Print_Density_Op_4, 0x0000),
                    new Option(Properties.Resources.Setting2_Print_Density_Op_5, 0x0001),
                    new Option(Properties.Resources.Setting2_Print_Density_Op_6, 0x0002),
                    new Option(Properties.Resources.Setting2_Print_Density_Op_7, 0x0003),
              }));
            // Mask 0x0003 with raw 0 and 1 both under Op1, and 2 and 3 as separate options. These
            // bits lie inside print density's 0x07 and match density variant 1's mask exactly, so
            // the three entries overlap here.
            settings.Add(new Setting(2, 0x0003, Properties.Resources.Setting2_Near_End_Sensor_Title, Properties.Resources.Setting2_Near_End_Sensor_Description, CatId.MechanicalControl, new IOption[]
            {
                new Option(Properties.Resources.Setting2_Near_End_Sensor_Op1, 0x0000, 0x0001),
                new Option(Properties.Resources.Setting2_Near_End_Sensor_Op2, 0x0002),
                new Option(Properties.Resources.Setting2_Near_End_Sensor_Op3, 0x0003),
            }));
            // The ladder-barcode entry without a variant number uses bit 0x2000 and puts Op2 at
            // 0x0000.
            settings.Add(new Setting(2, 0x2000, Properties.Resources.Setting2_Ladder_Barcode_Adjustment_Title, Properties.Resources.Setting2_Ladder_Barcode_Adjustment_Description, CatId.MechanicalControl, new IOption[]{
                new Option(Properties.Resources.Setting2_Ladder_Barcode_Adjustment_Op2, 0x0000),
                new Option(Properties.Resources.Setting2_Ladder_Barcode_Adjustment_Op1, 0x2000)
            }));
            // Variant 1 moves to a different bit, 0x0800, and puts Op1 at 0x0000. The two entries
            // therefore differ in both the bit used and which label is tied to zero, and each has
            // its own description resource.
            settings.Add(new Setting(2, 0x0800, Properties.Resources.Setting2_Ladder_Barcode_Adjustment_Title, 1, Properties.Resources.Setting2_Ladder_Barcode_Adjustment_Description_1, CatId.MechanicalControl, new IOption[]{
                new Option(Properties.Resources.Setting2_Ladder_Barcode_Adjustment_Op1, 0x0000),
                new Option(Properties.Resources.Setting2_Ladder_Barcode_Adjustment_Op2, 0x0800)
            }));
            //-------------------------------CODE PAGE-------------------------------
            settings.Add(new Setting(3, 0xFF00, Properties.Resources.Setting3_CodePage_Title, 0, Properties.Resources.Setting3_CodePage_Description_Thermal, CatId.CharacterEncoding, new IOption[]
           {
                new Option(Properties.Resources.Setting3_CodePage_Op01, 0x0000),
                new Option(Properties.Resources.Setting3_CodePage_Op02, 0x0100, 0x0300),
                new Option(Properties.Resources.Setting3_CodePage_Op03, 0x0200),
                new Option(Properties.Resources.Setting3_CodePage_Op04, 0x0400),
                new Option(Properties.Resources.Setting3_CodePage_Op05, 0x0500),  
                new Option(Properties.Resources.Setting3_CodePage_Op06, 0x0600),
                new Option(Properties.Resources.Setting3_CodePage_Op07, 0x0700),
                new Option(Properties.Resources.Setting3_CodePage_Op08, 0x0800),
                new Option(Properties.Resources.Setting3_CodePage_Op09, 0x0900),
                new Option(Properties.Resources.Setting3_CodePage_Op10, 0x0A00),
                new Option(Properties.Resources.Setting3_CodePage_Op11, 0x0B00),
                new Option(Properties.Resources.Setting3_CodePage_Op12, 0x0C00),
                new Option(Properties.Resources.Setting3_CodePage_Op13, 0x0D00),
                new Option(Properties.Resources.Setting3_CodePage_Op14, 0x0E00),
                new Option(Properties.Resources.Setting3_CodePage_Op15, 0x0F00),
                new Option(Properties.Resources.Setting3_CodePage_Op16, 0x1000),
                new Option(Properties.Resources.Setting3_CodePage_Op17, 0x1100),
                new Option(Properties.Resources.Setting3_CodePage_Op18, 0x1200),
                new Option(Properties.Resources.Setting3_CodePage_Op19, 0x1300),
                new Option(Properties.Resources.Setting3_CodePage_Op20, 0x1400),
                new Option(Properties.Resources.Setting3_CodePage_Op21, 0x1500),
                new Option(Properties.Resources.Setting3_CodePage_Op22, 0x2000),
                new Option(Properties.Resources.Setting3_CodePage_Op23, 0x2100),
                new Option(Properties.Resources.Setting3_CodePage_Op24, 0x2200),
                new Option(Properties.Resources.Setting3_CodePage_Op25, 0x4000),
                new Option(Properties.Resources.Setting3_CodePage_Op26, 0x4100),
                new Option(Properties.Resources.Setting3_CodePage_Op27, 0x4200),
                new Option(Properties.Resources.Setting3_CodePage_Op28, 0x4300),
                new Option(Properties.Resources.Setting3_CodePage_Op29, 0x4400),
                new Option(Properties.Resources.Setting3_CodePage_Op30, 0x4500),
                new Option(Properties.Resources.Setting3_CodePage_Op31, 0x4600),  
                new Option(Properties.Resources.Setting3_CodePage_Op32, 0x4700),
                new Option(Properties.Resources.Setting3_CodePage_Op33, 0x4800),
                new Option(Properties.Resources.Setting3_CodePage_Op34, 0x4900),
                new Option(Properties.Resources.Setting3_CodePage_Op35, 0x4A00),
                new Option(Properties.Resources.Setting3_CodePage_Op36, 0x4B00),
                new Option(Properties.Resources.Setting3_CodePage_Op37, 0x4C00),
                new Option(Properties.Resources.Setting3_CodePage_Op38, 0x4D00),
                new Option(Properties.Resources.Setting3_CodePage_Op39, 0x4E00),
                new Option(Properties.Resources.Setting3_CodePage_Op40, 0x4F00),
                new Option(Properties.Resources.Setting3_CodePage_Op41, 0xFF00),
           }, Traits.DependRegionSbcsEnableTraits.Copy));
            // The entry just above is code page variant 0. Its mask 0xFF00 is the whole upper
            // byte; its values run 0x00 to 0x15, 0x20 to 0x22, 0x40 to 0x4F, and 0xFF in that
            // byte; and Op02 owns both 0x0100 and 0x0300. This variant 1 keeps only Op01, Op10 and
            // Op41, at 0x0000, 0x0A00 and 0xFF00, with the same traits and description. Here 0x0
            // is the same value as 0x0000.
            settings.Add(new Setting(3, 0xFF00, Properties.Resources.Setting3_CodePage_Title, 1, Properties.Resources.Setting3_CodePage_Description_Thermal, CatId.CharacterEncoding, new IOption[]{
                    new Option(Properties.Resources.Setting3_CodePage_Op01, 0x0),
                    new Option(Properties.Resources.Setting3_CodePage_Op10, 0x0A00),
                    new Option(Properties.Resources.Setting3_CodePage_Op41, 0xFF00),
                }, Traits.DependRegionSbcsEnableTraits.Copy));
            // Variant 2 narrows the mask to 0x7F00, seven bits, so 0xFF00 cannot be represented
            // and Op41 is left out. It gives 0x0300 its own label, Op42, instead of sharing Op02.
            // It adds Op43 to Op49 at 0x6000 to 0x6600 and uses the Dot description resource
            // rather than the Thermal one.
            settings.Add(new Setting(3, 0x7F00, Properties.Resources.Setting3_CodePage_Title, 2, Properties.Resources.Setting3_CodePage_Description_Dot, CatId.CharacterEncoding, new IOption[]
           {
               new Option(Properties.Resources.Setting3_CodePage_Op01, 0x0000),
               new Option(Properties.Resources.Setting3_CodePage_Op02, 0x0100),
               new Option(Properties.Resources.Setting3_CodePage_Op03, 0x0200),
               new Option(Properties.Resources.Setting3_CodePage_Op42, 0x0300),
               new Option(Properties.Resources.Setting3_CodePage_Op04, 0x0400),
               new Option(Properties.Resources.Setting3_CodePage_Op05, 0x0500),  
               new Option(Properties.Resources.Setting3_CodePage_Op06, 0x0600),
               new Option(Properties.Resources.Setting3_CodePage_Op07, 0x0700),
               new Option(Properties.Resources.Setting3_CodePage_Op08, 0x0800),
               new Option(Properties.Resources.Setting3_CodePage_Op09, 0x0900),
               new Option(Properties.Resources.Setting3_CodePage_Op10, 0x0A00),
               new Option(Properties.Resources.Setting3_CodePage_Op11, 0x0B00),
               new Option(Properties.Resources.Setting3_CodePage_Op12, 0x0C00),
               new Option(Properties.Resources.Setting3_CodePage_Op13, 0x0D00),
               new Option(Properties.Resources.Setting3_CodePage_Op14, 0x0E00),
               new Option(Properties.Resources.Setting3_CodePage_Op15, 0x0F00),
               new Option(Properties.Resources.Setting3_CodePage_Op16, 0x1000),
               new Option(Properties.Resources.Setting3_CodePage_Op17, 0x1100),
               new Option(Properties.Resources.Setting3_CodePage_Op18, 0x1200),
               new Option(Properties.Resources.Setting3_CodePage_Op19, 0x1300),
               new Option(Properties.Resources.Setting3_CodePage_Op20, 0x1400),
               new Option(Properties.Resources.Setting3_CodePage_Op21, 0x1500),
               new Option(Properties.Resources.Setting3_CodePage_Op22, 0x2000),
               new Option(Properties.Resources.Setting3_CodePage_Op23, 0x2100),
               new Option(Properties.Resources.Setting3_CodePage_Op24, 0x2200),
               new Option(Properties.Resources.Setting3_CodePage_Op25, 0x4000),
               new Option(Properties.Resources.Setting3_CodePage_Op26, 0x4100),
               new Option(Properties.Resources.Setting3_CodePage_Op27, 0x4200),
               new Option(Properties.Resources.Setting3_CodePage_Op28, 0x4300),
               new Option(Properties.Resources.Setting3_CodePage_Op29, 0x4400),
               new Option(Properties.Resources.Setting3_CodePage_Op30, 0x4500),
               new Option(Properties.Resources.Setting3_CodePage_Op31, 0x4600),  
               new Option(Properties.Resources.Setting3_CodePage_Op32, 0x4700),
               new Option(Properties.Resources.Setting3_CodePage_Op33, 0x4800),
               new Option(Properties.Resources.Setting3_CodePage_Op34, 0x4900),
               new Option(Properties.Resources.Setting3_CodePage_Op35, 0x4A00),
               new Option(Properties.Resources.Setting3_CodePage_Op36, 0x4B00),
               new Option(Properties.Resources.Setting3_CodePage_Op37, 0x4C00),
               new Option(Properties.Resources.Setting3_CodePage_Op38, 0x4D00),
               new Option(Properties.Resources.Setting3_CodePage_Op39, 0x4E00),
               new Option(Properties.Resources.Setting3_CodePage_Op40, 0x4F00),
               new Option(Properties.Resources.Setting3_CodePage_Op43, 0x6000),  
               new Option(Properties.Resources.Setting3_CodePage_Op44, 0x6100),
               new Option(Properties.Resources.Setting3_CodePage_Op45, 0x6200),
               new Option(Properties.Resources.Setting3_CodePage_Op46, 0x6300),
               new Option(Properties.Resources.Setting3_CodePage_Op47, 0x6400),
               new Option(Properties.Resources.Setting3_CodePage_Op48, 0x6500),
               new Option(Properties.Resources.Setting3_CodePage_Op49, 0x6600),
           }, Traits.DependRegionSbcsEnableTraits.Copy));
            // Variant 3 is variant 2 without the 0x6000 to 0x6600 block: 41 options from Op01 at
            // 0x0000 through Op40 at 0x4F00, with Op42 at 0x0300. The empty line before the
            // closing brace adds no element.
            settings.Add(new Setting(3, 0x7F00, Properties.Resources.Setting3_CodePage_Title, 3, Properties.Resources.Setting3_CodePage_Description_Dot, CatId.CharacterEncoding, new IOption[]
                {
                    new Option(Properties.Resources.Setting3_CodePage_Op01, 0x0000),
                    new Option(Properties.Resources.Setting3_CodePage_Op02, 0x0100),
                    new Option(Properties.Resources.Setting3_CodePage_Op03, 0x0200),
                    new Option(Properties.Resources.Setting3_CodePage_Op42, 0x0300),
                    new Option(Properties.Resources.Setting3_CodePage_Op04, 0x0400),
                    new Option(Properties.Resources.Setting3_CodePage_Op05, 0x0500),  
                    new Option(Properties.Resources.Setting3_CodePage_Op06, 0x0600),
                    new Option(Properties.Resources.Setting3_CodePage_Op07, 0x0700),
                    new Option(Properties.Resources.Setting3_CodePage_Op08, 0x0800),
                    new Option(Properties.Resources.Setting3_CodePage_Op09, 0x0900),
                    new Option(Properties.Resources.Setting3_CodePage_Op10, 0x0A00),
                    new Option(Properties.Resources.Setting3_CodePage_Op11, 0x0B00),
                    new Option(Properties.Resources.Setting3_CodePage_Op12, 0x0C00),
                    new Option(Properties.Resources.Setting3_CodePage_Op13, 0x0D00),
                    new Option(Properties.Resources.Setting3_CodePage_Op14, 0x0E00),
                    new Option(Properties.Resources.Setting3_CodePage_Op15, 0x0F00),
                    new Option(Properties.Resources.Setting3_CodePage_Op16, 0x1000),
                    new Option(Properties.Resources.Setting3_CodePage_Op17, 0x1100),
                    new Option(Properties.Resources.Setting3_CodePage_Op18, 0x1200),
                    new Option(Properties.Resources.Setting3_CodePage_Op19, 0x1300),
                    new Option(Properties.Resources.Setting3_CodePage_Op20, 0x1400),
                    new Option(Properties.Resources.Setting3_CodePage_Op21, 0x1500),
                    new Option(Properties.Resources.Setting3_CodePage_Op22, 0x2000),
                    new Option(Properties.Resources.Setting3_CodePage_Op23, 0x2100),
                    new Option(Properties.Resources.Setting3_CodePage_Op24, 0x2200),
                    new Option(Properties.Resources.Setting3_CodePage_Op25, 0x4000),
                    new Option(Properties.Resources.Setting3_CodePage_Op26, 0x4100),
                    new Option(Properties.Resources.Setting3_CodePage_Op27, 0x4200),
                    new Option(Properties.Resources.Setting3_CodePage_Op28, 0x4300),
                    new Option(Properties.Resources.Setting3_CodePage_Op29, 0x4400),
                    new Option(Properties.Resources.Setting3_CodePage_Op30, 0x4500),
                    new Option(Properties.Resources.Setting3_CodePage_Op31, 0x4600),  
                    new Option(Properties.Resources.Setting3_CodePage_Op32, 0x4700),
                    new Option(Properties.Resources.Setting3_CodePage_Op33, 0x4800),
                    new Option(Properties.Resources.Setting3_CodePage_Op34, 0x4900),
                    new Option(Properties.Resources.Setting3_CodePage_Op35, 0x4A00),
                    new Option(Properties.Resources.Setting3_CodePage_Op36, 0x4B00),
                    new Option(Properties.Resources.Setting3_CodePage_Op37, 0x4C00),
                    new Option(Properties.Resources.Setting3_CodePage_Op38, 0x4D00),
                    new Option(Properties.Resources.Setting3_CodePage_Op39, 0x4E00),
                    new Option(Properties.Resources.Setting3_CodePage_Op40, 0x4F00),

                }, Traits.DependRegionSbcsEnableTraits.Copy));

            // Variant 4 combines variant 0's list, including Op02 holding both 0x0100 and 0x0300,
            // with the 0x6000 to 0x6600 block from variant 2. It places Op41 at 0xFF00 last. The
            // mask is back to the full 0xFF00, so every listed value fits.
            settings.Add(new Setting(3, 0xFF00, Properties.Resources.Setting3_CodePage_Title, 4, Properties.Resources.Setting3_CodePage_Description_Thermal, CatId.CharacterEncoding, new IOption[]
             {
                new Option(Properties.Resources.Setting3_CodePage_Op01, 0x0000),
                new Option(Properties.Resources.Setting3_CodePage_Op02, 0x0100, 0x0300),
                new Option(Properties.Resources.Setting3_CodePage_Op03, 0x0200),
                new Option(Properties.Resources.Setting3_CodePage_Op04, 0x0400),
                new Option(Properties.Resources.Setting3_CodePage_Op05, 0x0500),  
                new Option(Properties.Resources.Setting3_CodePage_Op06, 0x0600),
                new Option(Properties.Resources.Setting3_CodePage_Op07, 0x0700),
                new Option(Properties.Resources.Setting3_CodePage_Op08, 0x0800),
                new Option(Properties.Resources.Setting3_CodePage_Op09, 0x0900),
                new Option(Properties.Resources.Setting3_CodePage_Op10, 0x0A00),
                new Option(Properties.Resources.Setting3_CodePage_Op11, 0x0B00),
                new Option(Properties.Resources.Setting3_CodePage_Op12, 0x0C00),
                new Option(Properties.Resources.Setting3_CodePage_Op13, 0x0D00),
                new Option(Properties.Resources.Setting3_CodePage_Op14, 0x0E00),
                new Option(Properties.Resources.Setting3_CodePage_Op15, 0x0F00),
                new Option(Properties.Resources.Setting3_CodePage_Op16, 0x1000),
                new Option(Properties.Resources.Setting3_CodePage_Op17, 0x1100),
                new Option(Properties.Resources.Setting3_CodePage_Op18, 0x1200),
                new Option(Properties.Resources.Setting3_CodePage_Op19, 0x1300),
                new Option(Properties.Resources.Setting3_CodePage_Op20, 0x1400),
                new Option(Properties.Resources.Setting3_CodePage_Op21, 0x1500),
                new Option(Properties.Resources.Setting3_CodePage_Op22, 0x2000),
                new Option(Properties.Resources.Setting3_CodePage_Op23, 0x2100),
                new Option(Properties.Resources.Setting3_CodePage_Op24, 0x2200),
                new Option(Properties.Resources.Setting3_CodePage_Op25, 0x4000),
                new Option(Properties.Resources.Setting3_CodePage_Op26, 0x4100),
                new Option(Properties.Resources.Setting3_CodePage_Op27, 0x4200),
                new Option(Properties.Resources.Setting3_CodePage_Op28, 0x4300),
                new Option(Properties.Resources.Setting3_CodePage_Op29, 0x4400),
                new Option(Properties.Resources.Setting3_CodePage_Op30, 0x4500),
                new Option(Properties.Resources.Setting3_CodePage_Op31, 0x4600),  
                new Option(Properties.Resources.Setting3_CodePage_Op32, 0x4700),
                new Option(Properties.Resources.Setting3_CodePage_Op33, 0x4800),
                new Option(Properties.Resources.Setting3_CodePage_Op34, 0x4900),
                new Option(Properties.Resources.Setting3_CodePage_Op35, 0x4A00),
                new Option(Properties.Resources.Setting3_CodePage_Op36, 0x4B00),
                new Option(Properties.Resources.Setting3_CodePage_Op37, 0x4C00),
                new Option(Properties.Resources.Setting3_CodePage_Op38, 0x4D00),
                new Option(Properties.Resources.Setting3_CodePage_Op39, 0x4E00),
                new Option(Properties.Resources.Setting3_CodePage_Op40, 0x4F00),
                new Option(Properties.Resources.Setting3_CodePage_Op43, 0x6000),
                new Option(Properties.Resources.Setting3_CodePage_Op44, 0x6100),
                new Option(Properties.Resources.Setting3_CodePage_Op45, 0x6200),
                new Option(Properties.Resources.Setting3_CodePage_Op46, 0x6300),
                new Option(Properties.Resources.Setting3_CodePage_Op47, 0x6400),
                new Option(Properties.Resources.Setting3_CodePage_Op48, 0x6500),
                new Option(Properties.Resources.Setting3_CodePage_Op49, 0x6600),
                new Option(Properties.Resources.Setting3_CodePage_Op41, 0xFF00),
           }, Traits.DependRegionSbcsEnableTraits.Copy));

            // Bit 0x8000 is the top bit of the code-page mask 0xFF00, and the code-page value
            // 0xFF00 sets it. This entry therefore overlaps every code-page variant whose mask
            // includes that bit. It reads JpOnlySupportTraits like the group-0 encoding entries.
            settings.Add(new Setting(3, 0x8000, Properties.Resources.Setting3_ShiftJIS_Title, Properties.Resources.Setting3_ShiftJIS_Description, CatId.CharacterEncoding, new IOption[]
            {
                new Option(Properties.Resources.Setting3_ShiftJIS_Op1, 0x0000),
                new Option(Properties.Resources.Setting3_ShiftJIS_Op2, 0x8000)
            }, Traits.JpOnlySupportTraits.Copy));
            // Mask 0xC0 with all four combinations listed. The 0x80 and 0x40 entries below each
            // reuse one of these two bits under other titles.
            settings.Add(new Setting(3, 0xC0, Properties.Resources.Setting3_ANK_Right_Spacing_Title, Properties.Resources.Setting3_ANK_Right_Spacing_Description, CatId.CharacterEncoding, new IOption[]
                {
                    new Option(Properties.Resources.Setting3_ANK_Right_Spacing_Op1, 0x0000),
                    new Option(Properties.Resources.Setting3_ANK_Right_Spacing_Op2, 0x0040),
                    new Option(Properties.Resources.Setting3_ANK_Right_Spacing_Op3, 0x0080),
                    new Option(Properties.Resources.Setting3_ANK_Right_Spacing_Op4, 0x00C0)
                }));
            // Bit 0x80 is the upper half of the 0xC0 spacing field above. This entry reads
            // DependRegionDbcsEnableTraits, as does variant 1.
            settings.Add(new Setting(3, 0x80, Properties.Resources.Setting3_Chinese_Dot_Count_Title, 0, Properties.Resources.Setting3_Chinese_Dot_Count_Description, CatId.CharacterEncoding, new IOption[]
            {
                new Option(Properties.Resources.Setting3_Chinese_Dot_Count_Op1, 0x0000),
                new Option(Properties.Resources.Setting3_Chinese_Dot_Count_Op2, 0x0080)
            }, Traits.DependRegionDbcsEnableTraits.Copy));
            // Variant 1 keeps bit 0x80 but uses different labels, Op3 and Op4, in place of Op1 and
            // Op2.
            settings.Add(new Setting(3, 0x80, Properties.Resources.Setting3_Chinese_Dot_Count_Title, 1, Properties.Resources.Setting3_Chinese_Dot_Count_Description, CatId.CharacterEncoding, new IOption[]
            {
                new Option(Properties.Resources.Setting3_Chinese_Dot_Count_Op3, 0x0000),
                new Option(Properties.Resources.Setting3_Chinese_Dot_Count_Op4, 0x0080)
            }, Traits.DependRegionDbcsEnableTraits.Copy));
            // Bit 0x40, the lower half of the 0xC0 spacing field. Unlike the 0x80 entries above,
            // it has no traits argument.
            settings.Add(new Setting(3, 0x40, Properties.Resources.Setting3_ANK_Dot_Count_Title, Properties.Resources.Setting3_ANK_Dot_Count_Description, CatId.CharacterEncoding, new IOption[]
                {
                    new Option(Properties.Resources.Setting3_ANK_Dot_Count_Op1, 0x0000),
                    new Option(Properties.Resources.Setting3_ANK_Dot_Count_Op2, 0x0040)
                }));
            // Bit 0x20 reads DependRegionDbcsEnableTraits. The 0x10 entry after it uses the
            // adjacent bit and passes no traits.
            settings.Add(new Setting(3, 0x20, Properties.Resources.Setting3_Kanji_Character_Size_Title, Properties.Resources.Setting3_Kanji_Character_Size_Description, CatId.CharacterEncoding, new IOption[]
            {
                new Option(Properties.Resources.Setting3_Kanji_Character_Size_Op1, 0x0000),
                new Option(Properties.Resources.Setting3_Kanji_Character_Size_Op2, 0x0020)
            }, Traits.DependRegionDbcsEnableTraits.Copy));
            // Bit 0x10 has no traits argument. It is the last group-3 field above the two low bits
            // used by the CR code and line-feed entries.
            settings.Add(new Setting(3, 0x10, Properties.Resources.Setting3_ANK_Character_Size_Title, Properties.Resources.Setting3_ANK_Character_Size_Description, CatId.CharacterEncoding, new IOption[]
                {
                    new Option(Properties.Resources.Setting3_ANK_Character_Size_Op1, 0x0000),
                    new Option(Properties.Resources.Setting3_ANK_Character_Size_Op2, 0x0010)
                }));
            // First of four CR code variants. Here mask 0x03 maps raw 0 and 1 to Op1, 2 to Op2,
            // and 3 to Op4; label Op3 is not used.
            settings.Add(new Setting(3, 0x03, Properties.Resources.Setting3_CR_Code_Title, 0, Properties.Resources.Setting3_CR_Code_Description_Dot, CatId.CharacterEncoding, new IOption[]
          {
              new Option(Properties.Resources.Setting3_CR_Code_Op1, 0x0000, 0x0001),
              new Option(Properties.Resources.Setting3_CR_Code_Op2, 0x0002),
              new Option(Properties.Resources.Setting3_CR_Code_Op4, 0x0003)
          }));
            // Variant 1 uses all four labels, one per value: 0 is Op4, 1 is Op2, 2 is Op3, 3 is
            // Op1. Worked example: raw 3 reads as Op4 in variant 0 but as Op1 here.
            settings.Add(new Setting(3, 0x03, Properties.Resources.Setting3_CR_Code_Title, 1, Properties.Resources.Setting3_CR_Code_Description_Dot, CatId.CharacterEncoding, new IOption[]{
                new Option(Properties.Resources.Setting3_CR_Code_Op4, 0x0000),
                new Option(Properties.Resources.Setting3_CR_Code_Op2, 0x0001),
                new Option(Properties.Resources.Setting3_CR_Code_Op3, 0x0002),
                new Option(Properties.Resources.Setting3_CR_Code_Op1, 0x0003)
            }));
            // Variant 2 maps 0 to Op4, 1 to Op2, and both 2 and 3 to Op1. Worked example: raw 2 is
            // Op2 in variant 0, Op3 in variant 1 and Op1 here.
            settings.Add(new Setting(3, 0x03, Properties.Resources.Setting3_CR_Code_Title, 2, Properties.Resources.Setting3_CR_Code_Description_Dot, CatId.CharacterEncoding, new IOption[]
                {
                    new Option(Properties.Resources.Setting3_CR_Code_Op4, 0x0000),
                    new Option(Properties.Resources.Setting3_CR_Code_Op2, 0x0001),
                    new Option(Properties.Resources.Setting3_CR_Code_Op1, 0x0002, 0x0003)
                }));
            // Variant 3 narrows the mask to bit 0x02 and uses the Thermal description resource. It
            // places Op1 at 0x0000 and Op2 at 0x0002.
            settings.Add(new Setting(3, 0x02, Properties.Resources.Setting3_CR_Code_Title, 3, Properties.Resources.Setting3_CR_Code_Description_Thermal, CatId.CharacterEncoding, new IOption[]
                {
                    new Option(Properties.Resources.Setting3_CR_Code_Op1, 0x0000),
                    new Option(Properties.Resources.Setting3_CR_Code_Op2, 0x0002)
                }));
            // Bit 0x01 is the lower half of the CR code field above. Although it has leading
            // number 3, it is filed under CatId.Interface rather than CharacterEncoding.
            settings.Add(new Setting(3, 0x01, Properties.Resources.Setting3_LineFeed_Amount_Title, Properties.Resources.Setting3_LineFeed_Amount_Description, CatId.Interface, new IOption[]
                {
                    new Option(Properties.Resources.Setting3_LineFeed_Amount_Op1, 0x0000),
                    new Option(Properties.Resources.Setting3_LineFeed_Amount_Op2, 0x0001)
                }));

            //-------------------------------INTERFACE-------------------------------
            settings.Add(new Setting(4, 0x2000, Properties.Resources.Setting4_RTS_Signal_Title, Properties.Resources.Setting4_RTS_Signal_Description, CatId.Interface, new IOption[]
           {
               new Option(Properties.Resources.Setting4_RTS_Signal_Op1, 0x0000),
               new Option(Properties.Resources.Setting4_RTS_Signal_Op2, 0x2000)
           }));
            // The unnumbered entry above opens group 4 with bit 0x2000. This entry and the next
            // both use bit 0x1000 under different titles and labels, so they overlap completely.
            settings.Add(new Setting(4, 0x1000, Properties.Resources.Setting4_XON_XOFF_Timing_Title, Properties.Resources.Setting4_XON_XOFF_Timing_Description, CatId.Interface, new IOption[]
           {
               new Option(Properties.Resources.Setting4_XON_XOFF_Timing_Op1, 0x0000),
               new Option(Properties.Resources.Setting4_XON_XOFF_Timing_Op2, 0x1000)
           }));
            // Same bit 0x1000 as the entry above, with its own title, description and labels.
            settings.Add(new Setting(4, 0x1000, Properties.Resources.Setting4_BasicCalcPitch_Title, Properties.Resources.Setting4_BasicCalcPitch_Description, CatId.Interface, new IOption[]{
                new Option(Properties.Resources.Setting4_BasicCalcPitch_Op1, 0x0000),
                new Option(Properties.Resources.Setting4_BasicCalcPitch_Op2, 0x1000)
            }));
            // First of four reception-buffer variants on bit 0x0200. Their labels form every
            // pairing of Op1 or Op2 at zero with Op3 or Op4 at 0x0200: variant 0 is Op1/Op3, 1 is
            // Op2/Op3, 2 is Op1/Op4, and 3 is Op2/Op4.
            settings.Add(new Setting(4, 0x0200, Properties.Resources.Setting4_Reception_Buffer_Size_Title, 0, Properties.Resources.Setting4_Reception_Buffer_Size_Description, CatId.Interface, new IOption[]
                {
                    new Option(Properties.Resources.Setting4_Reception_Buffer_Size_Op1, 0x0000),
                    new Option(Properties.Resources.Setting4_Reception_Buffer_Size_Op3, 0x0200)
                }));

            // Variant 1: Op2 at 0x0000 and Op3 at 0x0200.
            settings.Add(new Setting(4, 0x0200, Properties.Resources.Setting4_Reception_Buffer_Size_Title, 1, Properties.Resources.Setting4_Reception_Buffer_Size_Description, CatId.Interface, new IOption[]
                {
                    new Option(Properties.Resources.Setting4_Reception_Buffer_Size_Op2, 0x0000),
                    new Option(Properties.Resources.Setting4_Reception_Buffer_Size_Op3, 0x0200)
                }));

            // Variant 2: Op1 at 0x0000 and Op4 at 0x0200.
            settings.Add(new Setting(4, 0x0200, Properties.Resources.Setting4_Reception_Buffer_Size_Title, 2, Properties.Resources.Setting4_Reception_Buffer_Size_Description, CatId.Interface, new IOption[]
                {
                    new Option(Properties.Resources.Setting4_Reception_Buffer_Size_Op1, 0x0000),
                    new Option(Properties.Resources.Setting4_Reception_Buffer_Size_Op4, 0x0200)
                }));
            // Variant 3: Op2 at 0x0000 and Op4 at 0x0200.
            settings.Add(new Setting(4, 0x0200, Properties.Resources.Setting4_Reception_Buffer_Size_Title, 3, Properties.Resources.Setting4_Reception_Buffer_Size_Description, CatId.Interface, new IOption[]
                {
                    new Option(Properties.Resources.Setting4_Reception_Buffer_Size_Op2, 0x0000),
                    new Option(Properties.Resources.Setting4_Reception_Buffer_Size_Op4, 0x0200)
                }));
            // Bit 0x0200 again, under a separate title, with Traits.HiddenTraits.Copy. This bit is
            // shared by five group-4 entries.
            settings.Add(new Setting(4, 0x0200, Properties.Resources.Setting4_Raster_Graphic_Speed_Title, Properties.Resources.Setting4_Raster_Graphic_Speed_Description, CatId.Interface, new IOption[]
          {
                    new Option(Properties.Resources.Setting4_Raster_Graphic_Speed_Op1, 0x0000),
                    new Option(Properties.Resources.Setting4_Raster_Graphic_Speed_Op2, 0x0200)
          }, Traits.HiddenTraits.Copy));
            // Color printing variant 0 covers bit 0x0100 with description _1.
            settings.Add(new Setting(4, 0x0100, Properties.Resources.Setting4_Color_Printing_Title, 0, Properties.Resources.Setting4_Color_Printing_Description_1, CatId.Interface, new IOption[]
            {
                new Option(Properties.Resources.Setting4_Color_Printing_Op1, 0x0000),
                new Option(Properties.Resources.Setting4_Color_Printing_Op2, 0x0100)
            }));
            // Variant 1 widens the mask to 0x0300. It keeps Op1 and Op2 at 0x0000 and 0x0100 and
            // adds Op3 at 0x0200. Raw 0x0300 has no option, and the description resource is _2.
            settings.Add(new Setting(4, 0x0300, Properties.Resources.Setting4_Color_Printing_Title, 1, Properties.Resources.Setting4_Color_Printing_Description_2, CatId.Interface, new IOption[]
            {
                new Option(Properties.Resources.Setting4_Color_Printing_Op1, 0x0000),
                new Option(Properties.Resources.Setting4_Color_Printing_Op2, 0x0100),
                new Option(Properties.Resources.Setting4_Color_Printing_Op3, 0x0200)
            }));
            // Bit 0x0100 here is the same bit color printing variant 0 uses, under a different
            // title.
            settings.Add(new Setting(4, 0x0100, Properties.Resources.Setting4_Automatic_Status_Title, 0, Properties.Resources.Setting4_Automatic_Status_Description, CatId.Interface, new IOption[]
            {
                new Option(Properties.Resources.Setting4_Automatic_Status_Op1, 0x0000),
                new Option(Properties.Resources.Setting4_Automatic_Status_Op2, 0x0100)
            }));
            // Variant 1 reverses the labels of the entry above: Op2 at 0x0000 and Op1 at 0x0100.
            settings.Add(new Setting(4, 0x0100, Properties.Resources.Setting4_Automatic_Status_Title, 1, Properties.Resources.Setting4_Automatic_Status_Description, CatId.Interface, new IOption[]
            {
                new Option(Properties.Resources.Setting4_Automatic_Status_Op2, 0x0000),
                new Option(Properties.Resources.Setting4_Automatic_Status_Op1, 0x0100)
            }));
            // Variant 0 of this compatibility setting uses bit 0x0080 with description _0.
            settings.Add(new Setting(4, 0x0080, Properties.Resources.Setting4_EPSON_Compatible_Title, 0, Properties.Resources.Setting4_EPSON_Compatible_Description_0, CatId.Interface, new IOption[]
            {
                new Option(Properties.Resources.Setting4_EPSON_Compatible_Op1, 0x0000),
                new Option(Properties.Resources.Setting4_EPSON_Compatible_Op2, 0x0080)

            }));
            // Variant 1 moves to bit 0x10 with description _1. The two variants share a title and
            // labels but use different bits.
            settings.Add(new Setting(4, 0x10, Properties.Resources.Setting4_EPSON_Compatible_Title, 1, Properties.Resources.Setting4_EPSON_Compatible_Description_1, CatId.Interface, new IOption[]
            {
                new Option(Properties.Resources.Setting4_EPSON_Compatible_Op1, 0x0000),
                new Option(Properties.Resources.Setting4_EPSON_Compatible_Op2, 0x0010)

            }));

            // First of six printable-area variants, numbered 0 to 5, with masks 0x7 or 0x7F.
            // Variant 0 lists only 0 and 2, with label Op_72 at 2.
            settings.Add(new Setting(4, 0x7, Properties.Resources.Setting4_Printable_Area_Title, 0, Properties.Resources.Setting4_Printable_Area_Description_0, CatId.Interface, new IOption[]
            {
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_104, 0x0000),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_72, 2),
            }));
            // Variant 1 lists 0 to 4, and Op_72 now sits at 0. The same label resource therefore
            // holds different raw values in variants 0 and 1.
            settings.Add(new Setting(4, 0x7, Properties.Resources.Setting4_Printable_Area_Title, 1, Properties.Resources.Setting4_Printable_Area_Description_0, CatId.Interface, new IOption[]
            {
                new Option(Properties.Resources.Setting4_Printable_Area_Op_72, 0x0000),
                new Option(Properties.Resources.Setting4_Printable_Area_Op_525, 0x0001),
                new Option(Properties.Resources.Setting4_Printable_Area_Op_80, 0x0002),
                new Option(Properties.Resources.Setting4_Printable_Area_Op_508, 0x0003),
                new Option(Properties.Resources.Setting4_Printable_Area_Op_52, 0x0004)
            }));
            // Variant 2 keeps only 0 (Op_72) and 3 (Op_508) from variant 1's list.
            settings.Add(new Setting(4, 0x7, Properties.Resources.Setting4_Printable_Area_Title, 2, Properties.Resources.Setting4_Printable_Area_Description_0, CatId.Interface, new IOption[]{
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_72, 0x0000),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_508, 0x0003)
            }));
            //Printable area
            settings.Add(new Setting(4, 0x7F, Properties.Resources.Setting4_Printable_Area_Title, 3, Properties.Resources.Setting4_Printable_Area_Description_1, CatId.Interface, new IOption[]
            {
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_30, 0x001E),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_31, 0x001F),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_32, 0x0020),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_33, 0x0021),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_34, 0x0022),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_35, 0x0023),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_36, 0x0024),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_37, 0x0025),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_38, 0x0026),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_39, 0x0027),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_40, 0x0028),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_41, 0x0029),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_42, 0x002A),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_43, 0x002B),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_44, 0x002C),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_45, 0x002D),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_46, 0x002E),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_47, 0x002F),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_48, 0x0030),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_49, 0x0031),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_50, 0x0032),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_508, 0x0003),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_51, 0x0033),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_52, 0x0004,0x0034),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_525, 0x0001),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_53, 0x0035),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_54, 0x0036),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_55, 0x0037),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_56, 0x0038),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_57, 0x0039),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_58, 0x003A),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_59, 0x003B),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_60, 0x003C),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_61, 0x003D),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_62, 0x003E),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_63, 0x003F),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_64, 0x0040),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_65, 0x0041),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_66, 0x0042),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_67, 0x0043),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_68, 0x0044),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_69, 0x0045),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_70, 0x0046),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_71, 0x0047),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_72, 0x0000,0x0048),
            }, 0x2C));

            // The unnumbered entry above is variant 3: mask 0x7F, values 0x1E to 0x48 (30 to 72
            // decimal), plus 0x01, 0x03 and 0x04. In it Op_52 holds 0x0004 and 0x0034, Op_72 holds
            // 0x0000 and 0x0048, and the trailing 0x2C (44) is Op_72's zero-based position. This
            // variant 4 lists 0x28 to 0x50 (40 to 80). Op_40 to Op_71 fill positions 0 to 31, so
            // its trailing 0x20 (32) is Op_72's position.
            settings.Add(new Setting(4, 0x7F, Properties.Resources.Setting4_Printable_Area_Title, 4, Properties.Resources.Setting4_Printable_Area_Description_3, CatId.Interface, new IOption[]
            {

                    new Option(Properties.Resources.Setting4_Printable_Area_Op_40, 0x0028),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_41, 0x0029),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_42, 0x002A),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_43, 0x002B),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_44, 0x002C),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_45, 0x002D),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_46, 0x002E),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_47, 0x002F),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_48, 0x0030),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_49, 0x0031),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_50, 0x0032),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_51, 0x0033),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_52, 0x0034),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_53, 0x0035),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_54, 0x0036),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_55, 0x0037),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_56, 0x0038),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_57, 0x0039),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_58, 0x003A),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_59, 0x003B),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_60, 0x003C),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_61, 0x003D),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_62, 0x003E),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_63, 0x003F),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_64, 0x0040),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_65, 0x0041),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_66, 0x0042),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_67, 0x0043),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_68, 0x0044),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_69, 0x0045),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_70, 0x0046),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_71, 0x0047),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_72, 0x0000, 0x0048),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_73, 0x0049),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_74, 0x004A),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_75, 0x004B),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_76, 0x004C),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_77, 0x004D),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_78, 0x004E),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_79, 0x004F),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_80, 0x0050)
            }, 0x20));

            // Variant 5 returns to mask 0x7 with values 0, 1 and 2. Here Op_80 holds 1, whereas
            // variant 1 gives it 2.
            settings.Add(new Setting(4, 0x7, Properties.Resources.Setting4_Printable_Area_Title, 5, Properties.Resources.Setting4_Printable_Area_Description_0, CatId.Interface, new IOption[]
             {
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_104, 0x0000),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_80, 1),
                    new Option(Properties.Resources.Setting4_Printable_Area_Op_72, 2)
             }));
            // Mask 0x17 covers bits 0x10, 0x04, 0x02 and 0x01. The four values split into bit 0x10
            // and the low bits 0x03: 0x00, 0x10, 0x03 and 0x13. No option sets bit 0x04.
            settings.Add(new Setting(4, 0x17, Properties.Resources.Setting4_Paper_Size_Title, (Properties.Resources.Setting4_Printable_Area_Description_2), CatId.Interface,
                new IOption[]
                {
                        new Option(Properties.Resources.Setting4_Printable_Area_Op_80mm42c, 0x0000),
                        new Option(Properties.Resources.Setting4_Printable_Area_Op_80mm48c, 0x0010),
                        new Option(Properties.Resources.Setting4_Printable_Area_Op_58mm30c, 0x0003),
                        new Option(Properties.Resources.Setting4_Printable_Area_Op_58mm33c, 0x0013)
                }));
            // NSB variant 0 puts Op1 at 0x0000 and Op2 at 0x0080, the same bit the compatibility
            // variant 0 uses.
            settings.Add(new Setting(4, 0x80, Properties.Resources.Setting4_NSB_Title, 0, Properties.Resources.Setting4_NSB_Description, CatId.Interface, new IOption[]
           {
                new Option(Properties.Resources.Setting4_NSB_Op1, 0x0000),
                new Option(Properties.Resources.Setting4_NSB_Op2, 0x0080),
           }));
            // Variant 1 reverses the labels of variant 0, putting Op2 at 0x0000 and Op1 at 0x0080.
            settings.Add(new Setting(4, 0x80, Properties.Resources.Setting4_NSB_Title, 1, Properties.Resources.Setting4_NSB_Description, CatId.Interface, new IOption[]
            {
                new Option(Properties.Resources.Setting4_NSB_Op2, 0x0000),
                new Option(Properties.Resources.Setting4_NSB_Op1, 0x0080)
            }));
            // Bit 0x20 lies inside the 0x7F masks of printable-area variants 3 and 4. The same
            // holds for the 0x08, 0x02 and 0x01 entries below.
            settings.Add(new Setting(4, 0x20, Properties.Resources.Setting4_DSR_Check_Title, Properties.Resources.Setting4_DSR_Check_Description, CatId.Interface, new IOption[]
                {
                    new Option(Properties.Resources.Setting4_DSR_Check_Op1, 0x0000),
                    new Option(Properties.Resources.Setting4_DSR_Check_Op2, 0x0020)
                }));
            // Bit 0x08, clear or set.
            settings.Add(new Setting(4, 0x08, Properties.Resources.Setting4_Function_ESC_RS_a_Title, Properties.Resources.Setting4_Function_ESC_RS_a_Description, CatId.Interface, new IOption[]
                {
                    new Option(Properties.Resources.Setting4_Function_ESC_RS_a_Op1, 0x0000),
                    new Option(Properties.Resources.Setting4_Function_ESC_RS_a_Op2, 0x0008)
                }));
            // Bit 0x02 is also inside the 0x7 printable-area mask and the 0x17 paper-size mask of
            // this group.
            settings.Add(new Setting(4, 0x02, Properties.Resources.Setting4_Serial_Baud_Rate_Setting_Title, Properties.Resources.Setting4_Serial_Baud_Rate_Setting_Description, CatId.Interface, new IOption[]
                {
                    new Option(Properties.Resources.Setting4_Serial_Baud_Rate_Setting_Op1, 0x0000),
                    new Option(Properties.Resources.Setting4_Serial_Baud_Rate_Setting_Op2, 0x0002)
                }));
            // Bit 0x01 is the last group-4 entry. It shares that bit with the printable-area and
            // paper-size fields.
            settings.Add(new Setting(4, 0x01, Properties.Resources.Setting4_Data_Reception_Error_Title, Properties.Resources.Setting4_Data_Reception_Error_Description, CatId.Interface, new IOption[]
                {
                    new Option(Properties.Resources.Setting4_Data_Reception_Error_Op1, 0x0000),
                    new Option(Properties.Resources.Setting4_Data_Reception_Error_Op2, 0x0001)
                }));
            // Group 5 starts with mask 0xC000, all four combinations listed, under
            // CatId.Presenter.
            settings.Add(new Setting(5, 0xC000, Properties.Resources.Setting5_SnoutLED_Title, Properties.Resources.Setting5_SnoutLED_Description, CatId.Presenter, new IOption[]
                {
                    new Option(Properties.Resources.Setting5_SnoutLED_Op1, 0x0000),
                    new Option(Properties.Resources.Setting5_SnoutLED_Op2, 0x4000),
                    new Option(Properties.Resources.Setting5_SnoutLED_Op3, 0x8000),
                    new Option(Properties.Resources.Setting5_SnoutLED_Op4, 0xC000)
                }));
            // Mask 0x3000, all four combinations listed. This entry reads
            // Traits.HiddenTraits.Copy.
            settings.Add(new Setting(5, 0x3000, Properties.Resources.Setting5_Presenter_Min_Page_Length_Title, Properties.Resources.Setting5_Presenter_Min_Page_Length_Description, CatId.Presenter,
                new IOption[]{
                      new Option(Properties.Resources.Setting5_Presenter_Min_Page_Length_Op1, 0x0000),
                      new Option(Properties.Resources.Setting5_Presenter_Min_Page_Length_Op2, 0x1000),
                      new Option(Properties.Resources.Setting5_Presenter_Min_Page_Length_Op3, 0x2000),
                      new Option(Properties.Resources.Setting5_Presenter_Min_Page_Length_Op4, 0x3000)
                }, Traits.HiddenTraits.Copy));
            // Bit 0x0800 is filed under CatId.SerialInterface and reads Traits.HiddenTraits.Copy.
            settings.Add(new Setting(5, 0x0800, Properties.Resources.Setting5_HandShake_Title, Properties.Resources.Setting5_HandShake_Description, CatId.SerialInterface, new IOption[]{
                    new Option(Properties.Resources.Setting5_HandShake_Op1, 0x0000),
                    new Option(Properties.Resources.Setting5_HandShake_Op2, 0x0800)
            }, Traits.HiddenTraits.Copy));
            // Mask 0x0700 with a layout matching print density's 0x07 shifted left eight bits.
            // 0x0700, 0x0600 and 0x0500 come first; Op4 takes both 0x0000 and 0x0400; then 0x0100,
            // 0x0200 and 0x0300 follow. The trailing 0x0003 is Op4's position, and the entry also
            // reads HiddenTraits.
            settings.Add(new Setting(5, 0x0700, Properties.Resources.Setting5_Presenter_Adjustment_Title, Properties.Resources.Setting5_Presenter_Adjustment_Description, CatId.Presenter,
                new IOption[]{
                    new Option(Properties.Resources.Setting5_Presenter_Adjustment_Op1, 0x0700),
                    new Option(Properties.Resources.Setting5_Presenter_Adjustment_Op2, 0x0600),
                    new Option(Properties.Resources.Setting5_Presenter_Adjustment_Op3, 0x0500),
                    new Option(Properties.Resources.Setting5_Presenter_Adjustment_Op4, 0x0000,0x0400),
                    new Option(Properties.Resources.Setting5_Presenter_Adjustment_Op5, 0x0100),
                    new Option(Properties.Resources.Setting5_Presenter_Adjustment_Op6, 0x0200),
                    new Option(Properties.Resources.Setting5_Presenter_Adjustment_Op7, 0x0300),
                }, 0x0003, Traits.HiddenTraits.Copy));
            // Mask 0x0600 lies inside the 0x0700 adjustment field above. Here 0x0000 and 0x0200
            // share Op1, while 0x0400 and 0x0600 are separate options.
            settings.Add(new Setting(5, 0x0600, Properties.Resources.Setting5_ParityCheck_Title, Properties.Resources.Setting5_ParityCheck_Description, CatId.SerialInterface, new IOption[]
                {
                    new Option(Properties.Resources.Setting5_ParityCheck_Op1, 0x0000,0x0200),
                    new Option(Properties.Resources.Setting5_ParityCheck_Op2, 0x0400),
                    new Option(Properties.Resources.Setting5_ParityCheck_Op3, 0x0600)
                }));
            // Bit 0x0100 is also inside the 0x0700 adjustment field.
            settings.Add(new Setting(5, 0x0100, Properties.Resources.Setting5_DataLength_Title, Properties.Resources.Setting5_DataLength_Description, CatId.SerialInterface, new IOption[]
                {
                    new Option(Properties.Resources.Setting5_DataLength_Op1, 0x0000),
                    new Option(Properties.Resources.Setting5_DataLength_Op2, 0x0100)
                }));
            // Mask 0xFF is the whole low byte, with thirteen options that are not evenly spaced: 0
            // to 4, 8, 0x14, 0x28, 0x3C, 0x78, 0xB4, 0xF0 and 0xFF. Each label's numeric suffix is
            // five times its value; for example, Op1275 holds 0xFF, which is 255.
            settings.Add(new Setting(5, 0xFF, Properties.Resources.Setting5_Presenter_RetractTime_Title, Properties.Resources.Setting5_Presenter_RetractTime_Description, CatId.Presenter, new IOption[]
                {
                    new Option(Properties.Resources.Setting5_Presenter_RetractTime_Op00, 0x0000),
                    new Option(Properties.Resources.Setting5_Presenter_RetractTime_Op05, 0x0001),
                    new Option(Properties.Resources.Setting5_Presenter_RetractTime_Op10, 0x0002),
                    new Option(Properties.Resources.Setting5_Presenter_RetractTime_Op15, 0x0003),
                    new Option(Properties.Resources.Setting5_Presenter_RetractTime_Op20, 0x0004),
                    new Option(Properties.Resources.Setting5_Presenter_RetractTime_Op40, 0x0008),
                    new Option(Properties.Resources.Setting5_Presenter_RetractTime_Op100, 0x0014),
                    new Option(Properties.Resources.Setting5_Presenter_RetractTime_Op200, 0x0028),
                    new Option(Properties.Resources.Setting5_Presenter_RetractTime_Op300, 0x003C),
                    new Option(Properties.Resources.Setting5_Presenter_RetractTime_Op600, 0x0078),
                    new Option(Properties.Resources.Setting5_Presenter_RetractTime_Op900, 0x00B4),
                    new Option(Properties.Resources.Setting5_Presenter_RetractTime_Op1200, 0x00F0),
                    new Option(Properties.Resources.Setting5_Presenter_RetractTime_Op1275, 0x00FF)
                }));
            // Mask 0x0007 with the values listed in label order rather than numeric order: 5, 4,
            // 3, 1, 0, 2. The trailing 0x4 is the position of the option holding 0x0000. Raw 6 and
            // 7 have no option.
            settings.Add(new Setting(5, 0x0007, Properties.Resources.Setting5_BaudRate_Title, Properties.Resources.Setting5_BaudRate_Description, CatId.SerialInterface, new IOption[]{
                    new Option(Properties.Resources.Setting5_BaudRate_Op115200, 0x0005),
                    new Option(Properties.Resources.Setting5_BaudRate_Op57600,  0x0004),
                    new Option(Properties.Resources.Setting5_BaudRate_Op38400,  0x0003),
                    new Option(Properties.Resources.Setting5_BaudRate_Op19200,  0x0001),
                    new Option(Properties.Resources.Setting5_BaudRate_Op9600,   0x0000),
                    new Option(Properties.Resources.Setting5_BaudRate_Op4800,   0x0002)
               }, 0x4));
            // Group 6 starts with bit 0x8000.
            settings.Add(new Setting(6, 0x8000, Properties.Resources.Setting6_No_Paper_Error_Title, Properties.Resources.Setting6_No_Paper_Error_Description, CatId.Interface, new IOption[]{
                new Option(Properties.Resources.Setting6_No_Paper_Error_Op1, 0x0000),
                new Option(Properties.Resources.Setting6_No_Paper_Error_Op2, 0x8000)
            }));

            // Mask 0x6000 with 0x2000 and 0x6000 both under Op2, 0x0000 as Op1, and 0x4000 as Op3.
            // The next entry's bit 0x4000 lies inside this field.
            settings.Add(new Setting(6, 0x6000, Properties.Resources.Setting6_nInit_Signal_Resets_Title, Properties.Resources.Setting6_nInit_Signal_Resets_Description, CatId.Interface, new IOption[]
             {
                new Option(Properties.Resources.Setting6_nInit_Signal_Resets_Op1, 0x0000),
                new Option(Properties.Resources.Setting6_nInit_Signal_Resets_Op2, 0x2000, 0x6000),
                new Option(Properties.Resources.Setting6_nInit_Signal_Resets_Op3, 0x4000)
             }));
            // Bit 0x4000 is the upper half of the 0x6000 field above.
            settings.Add(new Setting(6, 0x4000, Properties.Resources.Setting6_Autoloading_Speed_Title, Properties.Resources.Setting6_Autoloading_Speed_Description, CatId.Interface, new IOption[]
            {
                new Option(Properties.Resources.Setting6_Autoloading_Speed_Op1, 0x0000),
                new Option(Properties.Resources.Setting6_Autoloading_Speed_Op2, 0x4000)
            }));
            // Bit 0x2000 is the lower half of the 0x6000 field and is filed under CatId.Presenter.
            settings.Add(new Setting(6, 0x2000, Properties.Resources.Setting6_Autoloading_Error_Title, Properties.Resources.Setting6_Autoloading_Error_Description, CatId.Presenter, new IOption[]
                 {
                    new Option(Properties.Resources.Setting6_Autoloading_Error_Op1, 0x0000),
                    new Option(Properties.Resources.Setting6_Autoloading_Error_Op2, 0x2000)
                 }));
            // Bit 0x1000 is shared with the device-ID entry that follows.
            settings.Add(new Setting(6, 0x1000, Properties.Resources.Setting6_Autoloading_Title, Properties.Resources.Setting6_Autoloading_Description, CatId.Interface, new IOption[]{
                new Option(Properties.Resources.Setting6_Autoloading_Op1, 0x0000),
                new Option(Properties.Resources.Setting6_Autoloading_Op2, 0x1000)
            }));
            // Same bit 0x1000 as the autoloading entry above. The first option is written as plain
            // 0 and the list ends with a trailing comma.
            settings.Add(new Setting(6, 0x1000, Properties.Resources.Setting6_DeviceID_Transmission_Title, Properties.Resources.Setting6_DeviceID_Transmission_Description, CatId.Interface, new IOption[]{
                    new Option(Properties.Resources.Setting6_DeviceID_Transmission_Op1, 0),
                    new Option(Properties.Resources.Setting6_DeviceID_Transmission_Op2, 0x1000),
            }));
            // Bit 0x0800, clear or set.
            settings.Add(new Setting(6, 0x0800, Properties.Resources.Setting6_Interrupt_Data_Handle_Title, Properties.Resources.Setting6_Interrupt_Data_Handle_Description, CatId.Interface, new IOption[]
            {
                new Option(Properties.Resources.Setting6_Interrupt_Data_Handle_Op1, 0x0000),
                new Option(Properties.Resources.Setting6_Interrupt_Data_Handle_Op2, 0x0800),
            }));
            // The mask is the constant expression 0x0100 << 2, which is 0x0400. That matches the
            // set option's value.
            settings.Add(new Setting(6, 0x0100 << 2, Properties.Resources.Setting6_Reverse_Mode_Title, Properties.Resources.Setting6_Reverse_Mode_Description, CatId.Interface, new IOption[]
            {
                new Option(Properties.Resources.Setting6_Reverse_Mode_Op1, 0x0000),
                new Option(Properties.Resources.Setting6_Reverse_Mode_Op2, 0x0400),
            }));
            // Mask 0x0300 with 0x0000 and 0x0300 sharing Op1, 0x0100 as Op2, and 0x0200 as Op3.
            settings.Add(new Setting(6, 0x0300, Properties.Resources.Setting6_Paper_InPresenter_AtPowerOn_Title, Properties.Resources.Setting6_Paper_InPresenter_AtPowerOn_Description, CatId.Presenter, new IOption[]{
                new Option(Properties.Resources.Setting6_Paper_InPresenter_AtPowerOn_Op1, 0x0000, 0x0300),
                new Option(Properties.Resources.Setting6_Paper_InPresenter_AtPowerOn_Op2, 0x0100),
                new Option(Properties.Resources.Setting6_Paper_InPresenter_AtPowerOn_Op3, 0x0200)
            }));
            // The mask 0x0100 << 1 evaluates to 0x0200, which matches the set option. That bit is
            // also inside the 0x0300 field of the entry above.
            settings.Add(new Setting(6, 0x0100 << 1, Properties.Resources.Setting6_BUSY_Condition_Title, Properties.Resources.Setting6_BUSY_Condition_Description, CatId.Interface, new IOption[]{
                    new Option(Properties.Resources.Setting6_BUSY_Condition_Op1, 0x0000),
                    new Option(Properties.Resources.Setting6_BUSY_Condition_Op2, 0x0200),
                }));
            // Bit 0x0010 is filed under CatId.Presenter. It lies just above the 0x000F field of
            // the next entry.
            settings.Add(new Setting(6, 0x0010, Properties.Resources.Setting6_ASB_Presenter_Paper_Position_Status_Title, Properties.Resources.Setting6_ASB_Presenter_Paper_Position_Status_Description, CatId.Presenter, new IOption[]{
                    new Option(Properties.Resources.Setting6_ASB_Presenter_Paper_Position_Status_Op1, 0x0000),
                    new Option(Properties.Resources.Setting6_ASB_Presenter_Paper_Position_Status_Op2, 0x0010),
                }));


            // Mask 0x000F allows sixteen values, but only 0 to 4 are listed. Raw 5 to 15 have no
            // option.
            settings.Add(new Setting(6, 0x000F, Properties.Resources.Setting6_PresenterMode_Title, Properties.Resources.Setting6_PresenterMode_Description, CatId.Presenter, new IOption[]
            {
                new Option(Properties.Resources.Setting6_PresenterMode_Op1, 0x0000),
                new Option(Properties.Resources.Setting6_PresenterMode_Op2, 0x0001),
                new Option(Properties.Resources.Setting6_PresenterMode_Op3, 0x0002),
                new Option(Properties.Resources.Setting6_PresenterMode_Op4, 0x0003),
                new Option(Properties.Resources.Setting6_PresenterMode_Op5, 0x0004)
            }));
            // Group 7 starts with mask 0xF800, the top five bits. The first five values, 0xF800 to
            // 0x3800, have bit 0x0800 set, and the last five, 0x3000 to 0xF000, have it clear. The
            // upper four bits step by 0x3 in both halves. The trailing 0x05 is the position of
            // Op06, the option holding 0x0000.
            settings.Add(new Setting(7, 0xF800, Properties.Resources.Setting7_Fine_Adjustments_TOF_Title, Properties.Resources.Setting7_Fine_Adjustments_TOF_Description, CatId.Interface, new IOption[]
                 {
                    new Option(Properties.Resources.Setting7_Fine_Adjustments_TOF_Op01,0xF800),
                    new Option(Properties.Resources.Setting7_Fine_Adjustments_TOF_Op02,0xC800),
                    new Option(Properties.Resources.Setting7_Fine_Adjustments_TOF_Op03,0x9800),
                    new Option(Properties.Resources.Setting7_Fine_Adjustments_TOF_Op04,0x6800),
                    new Option(Properties.Resources.Setting7_Fine_Adjustments_TOF_Op05,0x3800),
                    new Option(Properties.Resources.Setting7_Fine_Adjustments_TOF_Op06,0x0000),
                    new Option(Properties.Resources.Setting7_Fine_Adjustments_TOF_Op07,0x3000),
                    new Option(Properties.Resources.Setting7_Fine_Adjustments_TOF_Op08,0x6000),
                    new Option(Properties.Resources.Setting7_Fine_Adjustments_TOF_Op09,0x9000),
                    new Option(Properties.Resources.Setting7_Fine_Adjustments_TOF_Op10,0xC000),
                    new Option(Properties.Resources.Setting7_Fine_Adjustments_TOF_Op11,0xF000)
                 }, 0x05));
            // Mask 0x07FF with 21 values running from 0 to 0x07D0 in steps of 0x64 (100 decimal).
            // The largest, 2000, fits under the mask's 2047.
            settings.Add(new Setting(7, 0x07FF, Properties.Resources.Setting7_TOF_Amount_Title, Properties.Resources.Setting7_TOF_Amount_Description, CatId.Interface, new IOption[]
            {
                new Option(Properties.Resources.Setting7_TOF_Amount_Op01, 0x0000),
                new Option(Properties.Resources.Setting7_TOF_Amount_Op02, 0x0064),
                new Option(Properties.Resources.Setting7_TOF_Amount_Op03, 0x00C8),
                new Option(Properties.Resources.Setting7_TOF_Amount_Op04, 0x012C),
                new Option(Properties.Resources.Setting7_TOF_Amount_Op05, 0x0190),
                new Option(Properties.Resources.Setting7_TOF_Amount_Op06, 0x01F4),
                new Option(Properties.Resources.Setting7_TOF_Amount_Op07, 0x0258),
                new Option(Properties.Resources.Setting7_TOF_Amount_Op08, 0x02BC),
                new Option(Properties.Resources.Setting7_TOF_Amount_Op09, 0x0320),
                new Option(Properties.Resources.Setting7_TOF_Amount_Op10, 0x0384),
                new Option(Properties.Resources.Setting7_TOF_Amount_Op11, 0x03E8),
                new Option(Properties.Resources.Setting7_TOF_Amount_Op12, 0x044C),
                new Option(Properties.Resources.Setting7_TOF_Amount_Op13, 0x04B0),
                new Option(Properties.Resources.Setting7_TOF_Amount_Op14, 0x0514),
                new Option(Properties.Resources.Setting7_TOF_Amount_Op15, 0x0578),
                new Option(Properties.Resources.Setting7_TOF_Amount_Op16, 0x05DC),
                new Option(Properties.Resources.Setting7_TOF_Amount_Op17, 0x0640),
                new Option(Properties.Resources.Setting7_TOF_Amount_Op18, 0x06A4),
                new Option(Properties.Resources.Setting7_TOF_Amount_Op19, 0x0708),
                new Option(Properties.Resources.Setting7_TOF_Amount_Op20, 0x076C),
                new Option(Properties.Resources.Setting7_TOF_Amount_Op21, 0x07D0)
            }));
            // First of four variants on bit 0x1000, which also lies inside the 0xF800 field above.
            // The variants share a title and description and differ only in which pair of label
            // resources they use.
            settings.Add(new Setting(7, 0x1000, Properties.Resources.Setting7_Automatic_Status_Title, 0, Properties.Resources.Setting7_Automatic_Status_Description, CatId.Interface,
                new IOption[]
                {
                    new Option(Properties.Resources.Setting7_Automatic_Status_USB_Op1, 0x0000),
                    new Option(Properties.Resources.Setting7_Automatic_Status_USB_Op2, 0x1000)
                }));
            // Variant 1 uses the Op5/Op6 labels.
            settings.Add(new Setting(7, 0x1000, Properties.Resources.Setting7_Automatic_Status_Title, 1, Properties.Resources.Setting7_Automatic_Status_Description, CatId.Interface,
                new IOption[]
                {
                    new Option(Properties.Resources.Setting7_Automatic_Status_Op5, 0x0000),
                    new Option(Properties.Resources.Setting7_Automatic_Status_Op6, 0x1000)
                }));
            // Variant 2 uses the Op3/Op4 labels.
            settings.Add(new Setting(7, 0x1000, Properties.Resources.Setting7_Automatic_Status_Title, 2, Properties.Resources.Setting7_Automatic_Status_Description, CatId.Interface,
                new IOption[]
                {
                    new Option(Properties.Resources.Setting7_Automatic_Status_Op3, 0x0000),
                    new Option(Properties.Resources.Setting7_Automatic_Status_Op4, 0x1000)
                }));
            // Variant 3 uses the second USB-named label pair.
            settings.Add(new Setting(7, 0x1000, Properties.Resources.Setting7_Automatic_Status_Title, 3, Properties.Resources.Setting7_Automatic_Status_Description, CatId.Interface,
                new IOption[]
                {
                    new Option(Properties.Resources.Setting7_Automatic_Status_USB_Op3, 0x0000),
                    new Option(Properties.Resources.Setting7_Automatic_Status_USB_Op4, 0x1000)
                }));
            // Bit 0x0100 lies inside the 0x07FF field of the TOF-amount entry. Variant 0 uses the
            // Op3/Op4 labels.
            settings.Add(new Setting(7, 0x0100, Properties.Resources.Setting7_NSB_Title, 0, Properties.Resources.Setting7_NSB_Description, CatId.Interface, new IOption[]
            {
                new Option(Properties.Resources.Setting7_NSB_Op3, 0x0000),
                new Option(Properties.Resources.Setting7_NSB_Op4, 0x0100)
            }));
            // Variant 1 uses the Op5/Op6 labels on the same bit.
            settings.Add(new Setting(7, 0x0100, Properties.Resources.Setting7_NSB_Title, 1, Properties.Resources.Setting7_NSB_Description, CatId.Interface, new IOption[]
            {
                new Option(Properties.Resources.Setting7_NSB_Op5, 0x0000),
                new Option(Properties.Resources.Setting7_NSB_Op6, 0x0100)
            }));
            // Bit 0x0010, which is also inside the 0x07FF field.
            settings.Add(new Setting(7, 0x0010, Properties.Resources.Setting7_BUSY_Condition_Title, Properties.Resources.Setting7_BUSY_Condition_Description, CatId.Interface, new IOption[]{
                new Option(Properties.Resources.Setting7_BUSY_Condition_Op1, 0x0000),
                new Option(Properties.Resources.Setting7_BUSY_Condition_Op2, 0x0010)
            }));
            // Bit 0x0004 under CatId.Sound with HiddenTraits. The next entry is set up the same
            // way.
            settings.Add(new Setting(7, 0x0004, Properties.Resources.Setting7_Select_External_Buzzer_Title, Properties.Resources.Setting7_Select_External_Buzzer_Description, CatId.Sound,
                new IOption[]{
                    new Option(Properties.Resources.Setting7_Select_External_Buzzer_Op1, 0x0000),
                    new Option(Properties.Resources.Setting7_Select_External_Buzzer_Op2, 0x0004)
                }, Traits.HiddenTraits.Copy));
            // Bit 0x0002 under CatId.Sound with HiddenTraits.
            settings.Add(new Setting(7, 0x0002, Properties.Resources.Setting7_BuzzerSound_By_Speaker_Title, Properties.Resources.Setting7_BuzzerSound_By_Speaker_Description, CatId.Sound,
                new IOption[]{
                    new Option(Properties.Resources.Setting7_BuzzerSound_By_Speaker_Op1, 0x0000),
                    new Option(Properties.Resources.Setting7_BuzzerSound_By_Speaker_Op2, 0x0002)
                }, Traits.HiddenTraits.Copy));
            // Bit 0x0001 under CatId.Sound, with no traits argument, unlike the two entries above.
            settings.Add(new Setting(7, 0x0001, Properties.Resources.Setting7_Error_Sound_Title, Properties.Resources.Setting7_Error_Sound_Description, CatId.Sound,
                new IOption[]{
                    new Option(Properties.Resources.Setting7_Error_Sound_Op1, 0x0000),
                    new Option(Properties.Resources.Setting7_Error_Sound_Op2, 0x0001)
                }));
            // Group 8 starts with mask 0xF000 (four bits), but only 0x0000 and 0x1000 are listed.
            // Any other value in that nibble has no option.
            settings.Add(new Setting(8, 0xF000, Properties.Resources.Setting8_ReducedSize_Printing_Landscape_Title, 0, Properties.Resources.Setting8_ReducedSize_Printing_Landscape_Description, CatId.Interface,
                new IOption[]
                {
                    new Option(Properties.Resources.Setting8_ReducedSize_Printing_Landscape_Op1, 0x0000),
                    new Option(Properties.Resources.Setting8_ReducedSize_Printing_Landscape_Op2, 0x1000)
                }));
            // Variant 1 differs from variant 0 only in its description resource.
            settings.Add(new Setting(8, 0xF000, Properties.Resources.Setting8_ReducedSize_Printing_Landscape_Title, 1, Properties.Resources.Setting8_ReducedSize_Printing_Landscape_Description2, CatId.Interface,
                new IOption[]
                {
                    new Option(Properties.Resources.Setting8_ReducedSize_Printing_Landscape_Op1, 0x0000),
                    new Option(Properties.Resources.Setting8_ReducedSize_Printing_Landscape_Op2, 0x1000)
                }));
            // Mask 0xF00 with only 0x0000 and 0x0100 listed. As with the landscape entries, the
            // rest of the nibble has no option.
            settings.Add(new Setting(8, 0xF00, Properties.Resources.Setting8_ReducedSize_Printing_Portrait_Title, 0, Properties.Resources.Setting8_ReducedSize_Printing_Portrait_Description, CatId.Interface,
                new IOption[]
                {
                    new Option(Properties.Resources.Setting8_ReducedSize_Printing_Portrait_Op1, 0x0000),
                    new Option(Properties.Resources.Setting8_ReducedSize_Printing_Portrait_Op2, 0x0100)
                }));
            // Variant 1 differs from variant 0 only in its description resource.
            settings.Add(new Setting(8, 0xF00, Properties.Resources.Setting8_ReducedSize_Printing_Portrait_Title, 1, Properties.Resources.Setting8_ReducedSize_Printing_Portrait_Description2, CatId.Interface,
                new IOption[]
                {
                    new Option(Properties.Resources.Setting8_ReducedSize_Printing_Portrait_Op1, 0x0000),
                    new Option(Properties.Resources.Setting8_ReducedSize_Printing_Portrait_Op2, 0x0100)
                }));
            // Bit 0x1000 is the lowest bit of the 0xF000 landscape field.
            settings.Add(new Setting(8, 0x1000, Properties.Resources.Setting8_Cutter_Position_Correction_Title, Properties.Resources.Setting8_Cutter_Position_Correction_Description, CatId.Interface, new IOption[]{
                new Option(Properties.Resources.Setting8_Cutter_Position_Correction_Op1, 0x0000),
                new Option(Properties.Resources.Setting8_Cutter_Position_Correction_Op2, 0x1000),
            }));
            // Bit 0x0080 sits between the 0xF00 portrait field and the low 0x3F field and overlaps
            // neither.
            settings.Add(new Setting(8, 0x0080, Properties.Resources.Setting8_BarcodeCompless_Title, Properties.Resources.Setting8_BarcodeCompless_Description, CatId.Interface, new IOption[]
           {
                new Option(Properties.Resources.Setting8_BarcodeCompless_Op1, 0x0000),
                new Option(Properties.Resources.Setting8_BarcodeCompless_Op2, 0x0080),
           }));
            // Mask 0x3F with 22 values in steps of 3, from 0 to 0x3F (63), which fills the field
            // exactly.
            settings.Add(new Setting(8, 0x3F, Properties.Resources.Setting8_Autoload_Length_Title, 0, Properties.Resources.Setting8_Autoload_Length_Description, CatId.Interface, new IOption[]
            {
                new Option(Properties.Resources.Setting8_Autoload_Length_Op1, 0x0000),
                new Option(Properties.Resources.Setting8_Autoload_Length_Op2, 0x0003),
                new Option(Properties.Resources.Setting8_Autoload_Length_Op3, 0x0006),
                new Option(Properties.Resources.Setting8_Autoload_Length_Op4, 0x0009),
                new Option(Properties.Resources.Setting8_Autoload_Length_Op5, 0x000C),
                new Option(Properties.Resources.Setting8_Autoload_Length_Op6, 0x000F),
                new Option(Properties.Resources.Setting8_Autoload_Length_Op7, 0x0012),
                new Option(Properties.Resources.Setting8_Autoload_Length_Op8, 0x0015),
                new Option(Properties.Resources.Setting8_Autoload_Length_Op9, 0x0018),
                new Option(Properties.Resources.Setting8_Autoload_Length_Op10, 0x001B),
                new Option(Properties.Resources.Setting8_Autoload_Length_Op11, 0x001E),
                new Option(Properties.Resources.Setting8_Autoload_Length_Op12, 0x0021),
                new Option(Properties.Resources.Setting8_Autoload_Length_Op13, 0x0024),
                new Option(Properties.Resources.Setting8_Autoload_Length_Op14, 0x0027),
                new Option(Properties.Resources.Setting8_Autoload_Length_Op15, 0x002A),
                new Option(Properties.Resources.Setting8_Autoload_Length_Op16, 0x002D),
                new Option(Properties.Resources.Setting8_Autoload_Length_Op17, 0x0030),
                new Option(Properties.Resources.Setting8_Autoload_Length_Op18, 0x0033),
                new Option(Properties.Resources.Setting8_Autoload_Length_Op19, 0x0036),
                new Option(Properties.Resources.Setting8_Autoload_Length_Op20, 0x0039),
                new Option(Properties.Resources.Setting8_Autoload_Length_Op21, 0x003C),
                new Option(Properties.Resources.Setting8_Autoload_Length_Op22, 0x003F),
            }));
            // Variant 1 keeps every third option of variant 0: 0, 9, 18, 27, 36, 45, 54 and 63,
            // with the same labels. Raw 3 has an option in variant 0 but none here.
            settings.Add(new Setting(8, 0x3F, Properties.Resources.Setting8_Autoload_Length_Title, 1, Properties.Resources.Setting8_Autoload_Length_Description, CatId.Interface, new IOption[]
                {
                    new Option(Properties.Resources.Setting8_Autoload_Length_Op1, 0x0000),
                    new Option(Properties.Resources.Setting8_Autoload_Length_Op4, 0x0009),
                    new Option(Properties.Resources.Setting8_Autoload_Length_Op7, 0x0012),
                    new Option(Properties.Resources.Setting8_Autoload_Length_Op10, 0x001B),
                    new Option(Properties.Resources.Setting8_Autoload_Length_Op13, 0x0024),
                    new Option(Properties.Resources.Setting8_Autoload_Length_Op16, 0x002D),
                    new Option(Properties.Resources.Setting8_Autoload_Length_Op19, 0x0036),
                    new Option(Properties.Resources.Setting8_Autoload_Length_Op22, 0x003F),
                }));
            // Mask 0x03 with values 0, 1 and 2; raw 3 has no option. These bits lie inside the
            // 0x3F autoload-length field, as do the 0x04 and 0x08 entries below.
            settings.Add(new Setting(8, 0x03, Properties.Resources.Setting8_PageMode_Format_Title, Properties.Resources.Setting8_PageMode_Format_Description, CatId.PageControl, new IOption[]
                {
                    new Option(Properties.Resources.Setting8_PageMode_Format_Op1, 0x0000),
                    new Option(Properties.Resources.Setting8_PageMode_Format_Op2, 0x0001),
                    new Option(Properties.Resources.Setting8_PageMode_Format_Op3, 0x0002),
                }));
            // Bit 0x04, inside the 0x3F field.
            settings.Add(new Setting(8, 0x04, Properties.Resources.Setting8_Vertical_Length_Reduction_Title, Properties.Resources.Setting8_Vertical_Length_Reduction_Description, CatId.Interface, new IOption[]
            {
                   new Option(Properties.Resources.Setting8_Vertical_Length_Reduction_Op1, 0x0000),
                   new Option(Properties.Resources.Setting8_Vertical_Length_Reduction_Op2, 0x0004)
                }));
            // Bit 0x08, inside the 0x3F field.
            settings.Add(new Setting(8, 0x08, Properties.Resources.Setting8_Font_Width_Reduction_Title, Properties.Resources.Setting8_Font_Width_Reduction_Description, CatId.Interface, new IOption[]
                {
                    new Option(Properties.Resources.Setting8_Font_Width_Reduction_Op1, 0x0000),
                    new Option(Properties.Resources.Setting8_Font_Width_Reduction_Op2, 0x0008)
                }));
            // Group 9 starts with mask 0x000C, all four combinations listed.
            settings.Add(new Setting(9, 0x000C, Properties.Resources.Setting9_Buzzer_Pulse_Width_Title, Properties.Resources.Setting9_Buzzer_Pulse_Width_Description, CatId.Interface,
                new IOption[]
                {
                    new Option(Properties.Resources.Setting9_Buzzer_Pulse_Width_Op1, 0x0000),
                    new Option(Properties.Resources.Setting9_Buzzer_Pulse_Width_Op2, 0x0004),
                    new Option(Properties.Resources.Setting9_Buzzer_Pulse_Width_Op3, 0x0008),
                    new Option(Properties.Resources.Setting9_Buzzer_Pulse_Width_Op4, 0x000C)
                }));
            // Bit 0x02, just below the 0x000C field.
            settings.Add(new Setting(9, 0x02, Properties.Resources.Setting9_Output_Buzzer_Title, Properties.Resources.Setting9_Output_Buzzer_Description, CatId.Interface,
                new IOption[]{
                    new Option(Properties.Resources.Setting9_Output_Buzzer_Op1, 0x0000),
                    new Option(Properties.Resources.Setting9_Output_Buzzer_Op2, 0x0002)
                }));
            // Bit 0x01, the lowest bit.
            settings.Add(new Setting(9, 0x01, Properties.Resources.Setting9_Buzzer_Ring_Error_Title, Properties.Resources.Setting9_Buzzer_Ring_Error_Description, CatId.Interface,
                new IOption[]{
                    new Option(Properties.Resources.Setting9_Buzzer_Ring_Error_Op1, 0x0000),
                    new Option(Properties.Resources.Setting9_Buzzer_Ring_Error_Op2, 0x0001)
                }));

            // Group 10 starts here. The resource prefix letters A to D and F match the hexadecimal
            // digit of the leading numbers 10 to 13 and 15.
            settings.Add(new Setting(10, 0x0400, Properties.Resources.SettingA_NearEnd_Signal_Level_Title, Properties.Resources.SettingA_NearEnd_Signal_Level_Description,
                CatId.Interface, new IOption[]{
                   new Option(Properties.Resources.SettingA_NearEnd_Signal_Level_Op1, 0x0000),
                   new Option(Properties.Resources.SettingA_NearEnd_Signal_Level_Op2, 0x0400)
                }));

            // Bit 0x0200 is shared with the sensor-type entry that follows.
            settings.Add(new Setting(10, 0x0200, Properties.Resources.SettingA_NearEnd_Sensor_Position_Title, Properties.Resources.SettingA_NearEnd_Sensor_Position_Description,
                CatId.Interface, new IOption[]{
                   new Option(Properties.Resources.SettingA_NearEnd_Sensor_Position_Op1, 0x0000),
                   new Option(Properties.Resources.SettingA_NearEnd_Sensor_Position_Op2, 0x0200)
                }));

            // Same bit 0x0200 as the entry above, with its own title and labels.
            settings.Add(new Setting(10, 0x0200, Properties.Resources.SettingA_NearEnd_Sensor_Type_Title, Properties.Resources.SettingA_NearEnd_Sensor_Type_Description,
                CatId.Interface, new IOption[]{
                   new Option(Properties.Resources.SettingA_NearEnd_Sensor_Type_Op1, 0x0000),
                   new Option(Properties.Resources.SettingA_NearEnd_Sensor_Type_Op2, 0x0200)
                }));

            // Bit 0x0100 with Op1 at 0x0000 and Op2 at 0x0100.
            settings.Add(new Setting(10, 0x0100, Properties.Resources.SettingA_NearEnd_Sensor_Title, Properties.Resources.SettingA_NearEnd_Sensor_Description_1,
                CatId.Interface, new IOption[]{
                   new Option(Properties.Resources.SettingA_NearEnd_Sensor_Op1, 0x0000),
                   new Option(Properties.Resources.SettingA_NearEnd_Sensor_Op2, 0x0100)
                }));
            // Uses a separate title resource (Title_1) and variant number 1, with the labels
            // reversed: Op2 at 0x0000 and Op1 at 0x0100. Its trailing 0x00FF is larger than any
            // position in a two-option list.
            settings.Add(new Setting(10, 0x0100, Properties.Resources.SettingA_NearEnd_Sensor_Title_1, 1, Properties.Resources.SettingA_NearEnd_Sensor_Description_1,
                CatId.Interface, new IOption[]{
                   new Option(Properties.Resources.SettingA_NearEnd_Sensor_Op2, 0x0000),
                   new Option(Properties.Resources.SettingA_NearEnd_Sensor_Op1, 0x0100)
                }, 0x00FF));

            // Bit 0x0010 with HiddenTraits. The variant-1 entry right after it has the same mask,
            // description and options but no traits.
            settings.Add(new Setting(10, 0x0010, Properties.Resources.SettingA_Parallel_PaperEnd_Title, Properties.Resources.SettingA_Parallel_PaperEnd_Description, CatId.Interface,
                new IOption[]{
                    new Option(Properties.Resources.SettingA_Parallel_PaperEnd_Op1, 0x0000),
                    new Option(Properties.Resources.SettingA_Parallel_PaperEnd_Op2, 0x0010)
                }, Traits.HiddenTraits.Copy));
            // The variant-1 form of the entry above, without traits. The mask 0x10 equals 0x0010.
            settings.Add(new Setting(10, 0x10, Properties.Resources.SettingA_Parallel_PaperEnd_Title, 1, Properties.Resources.SettingA_Parallel_PaperEnd_Description, CatId.Interface,
                new IOption[]{
                    new Option(Properties.Resources.SettingA_Parallel_PaperEnd_Op1, 0x0000),
                    new Option(Properties.Resources.SettingA_Parallel_PaperEnd_Op2, 0x0010)
                }));
            // Same title again, with no variant number, but on bit 0x0020 with reversed labels:
            // Op2 at 0x0000 and Op1 at 0x0020.
            settings.Add(new Setting(10, 0x0020, Properties.Resources.SettingA_Parallel_PaperEnd_Title, Properties.Resources.SettingA_Parallel_PaperEnd_Description_2, CatId.Interface,
                new IOption[]{
                    new Option(Properties.Resources.SettingA_Parallel_PaperEnd_Op2, 0x0000),
                    new Option(Properties.Resources.SettingA_Parallel_PaperEnd_Op1, 0x0020)
                }));
            // Uses title _1 and variant number 1 on bit 0x0010, with description _1. Its trailing
            // 0x0000 is position zero, the option holding 0x0000.
            settings.Add(new Setting(10, 0x0010, Properties.Resources.SettingA_Parallel_PaperEnd_Title_1, 1, Properties.Resources.SettingA_Parallel_PaperEnd_Description_1, CatId.Interface,
                new IOption[]{
                    new Option(Properties.Resources.SettingA_Parallel_PaperEnd_Op1, 0x0000),
                    new Option(Properties.Resources.SettingA_Parallel_PaperEnd_Op2, 0x0010)
                }, 0x0000));
            // Group 11 starts here. Both entries for this title read HiddenTraits and list the
            // same options, differing only by variant number.
            settings.Add(new Setting(11, 0x2000, Properties.Resources.SettingB_PrinterResetInErrorRecovery_Title, Properties.Resources.SettingB_PrinterResetInErrorRecovery_Description,
                CatId.Interface, new IOption[]
                {
                    new Option(Properties.Resources.SettingB_PrinterResetInErrorRecovery_Op1, 0x0000),
                    new Option(Properties.Resources.SettingB_PrinterResetInErrorRecovery_Op2, 0x2000)
                }, Traits.HiddenTraits.Copy));
            // Variant 1 of the entry above, identical apart from the variant number.
            settings.Add(new Setting(11, 0x2000, Properties.Resources.SettingB_PrinterResetInErrorRecovery_Title, 1, Properties.Resources.SettingB_PrinterResetInErrorRecovery_Description,
                CatId.Interface, new IOption[]
                {
                    new Option(Properties.Resources.SettingB_PrinterResetInErrorRecovery_Op1, 0x0000),
                    new Option(Properties.Resources.SettingB_PrinterResetInErrorRecovery_Op2, 0x2000)
                }, Traits.HiddenTraits.Copy));
            // Bit 0x1000 with HiddenTraits.
            settings.Add(new Setting(11, 0x1000, Properties.Resources.SettingB_Error_Recovery_Title, Properties.Resources.SettingB_Error_Recovery_Description, CatId.Interface, new IOption[]
            {
                    new Option(Properties.Resources.SettingB_Error_Recovery_Op1, 0x0000),
                    new Option(Properties.Resources.SettingB_Error_Recovery_Op2, 0x1000)
            }, Traits.HiddenTraits.Copy));
            // Mask 0x0700 lists 0x0300 to 0x0700 first and 0x0000 last. The trailing 0x05 is the
            // position of that last option. Raw 0x0100 and 0x0200 have no option.
            settings.Add(new Setting(11, 0x0700, Properties.Resources.SettingB_Receive_Buffer_Size_Title, Properties.Resources.SettingB_Receive_Buffer_Size_Description, CatId.Interface,
            new IOption[]
            {
                    new Option(Properties.Resources.SettingB_Receive_Buffer_Size_Op3, 0x0300),
                    new Option(Properties.Resources.SettingB_Receive_Buffer_Size_Op4, 0x0400),
                    new Option(Properties.Resources.SettingB_Receive_Buffer_Size_Op5, 0x0500),
                    new Option(Properties.Resources.SettingB_Receive_Buffer_Size_Op6, 0x0600),
                    new Option(Properties.Resources.SettingB_Receive_Buffer_Size_Op7, 0x0700),
                    new Option(Properties.Resources.SettingB_Receive_Buffer_Size_Op8, 0x0000)
            }, 0x05, Traits.HiddenTraits.Copy));
            // This entry and every remaining group-11 entry read HiddenTraits, each on a single
            // bit: 0x0020, 0x0010, 0x0008, 0x0002 and 0x0001. Bit 0x0004 is not used in this
            // group.
            settings.Add(new Setting(11, 0x0020, Properties.Resources.SettingB_Status_Sending_Condition_Title, Properties.Resources.SettingB_Status_Sending_Condition_Description,
                CatId.Interface, new IOption[]
                {
                    new Option(Properties.Resources.SettingB_Status_Sending_Condition_Op1, 0x0000),
                    new Option(Properties.Resources.SettingB_Status_Sending_Condition_Op2, 0x0020)
                }, Traits.HiddenTraits.Copy));
            settings.Add(new Setting(11, 0x0010, Properties.Resources.SettingB_XonXoff_Title, Properties.Resources.SettingB_XonXoff_Description, CatId.Interface, new IOption[]
            {
                    new Option(Properties.Resources.SettingB_XonXoff_Op1, 0x0000),
                    new Option(Properties.Resources.SettingB_XonXoff_Op2, 0x0010)
            }, Traits.HiddenTraits.Copy));
            settings.Add(new Setting(11, 0x0008, Properties.Resources.SettingB_Receive_Mode_Title, Properties.Resources.SettingB_Receive_Mode_Description, CatId.Interface, new IOption[]
            {
                    new Option(Properties.Resources.SettingB_Receive_Mode_Op1, 0x0000),
                    new Option(Properties.Resources.SettingB_Receive_Mode_Op2, 0x0008)
            }, Traits.HiddenTraits.Copy));
            settings.Add(new Setting(11, 0x0002, Properties.Resources.SettingB_Data_Pool_Mode_Title, Properties.Resources.SettingB_Data_Pool_Mode_Description, CatId.Interface, new IOption[]
            {
                    new Option(Properties.Resources.SettingB_Data_Pool_Mode_Op1, 0x0000),
                    new Option(Properties.Resources.SettingB_Data_Pool_Mode_Op2, 0x0002)
            }, Traits.HiddenTraits.Copy));
            settings.Add(new Setting(11, 0x0001, Properties.Resources.SettingB_Serial_Error_Handling_Title, Properties.Resources.SettingB_Serial_Error_Handling_Description,
                CatId.Interface, new IOption[]
                {
                    new Option(Properties.Resources.SettingB_Serial_Error_Handling_Op1, 0x0000),
                    new Option(Properties.Resources.SettingB_Serial_Error_Handling_Op2, 0x0001)
                }, Traits.HiddenTraits.Copy));
            // Group 12 starts here. Every group-12 entry reads HiddenTraits except the 0x0200
            // entry.
            settings.Add(new Setting(12, 0x2000, Properties.Resources.SettingC_Status_In_RasterMode_Title, Properties.Resources.SettingC_Status_In_RasterMode_Description, CatId.Interface,
                new IOption[]{
                    new Option(Properties.Resources.SettingC_Status_In_RasterMode_Op1, 0x0000),
                    new Option(Properties.Resources.SettingC_Status_In_RasterMode_Op2, 0x2000)
                }, Traits.HiddenTraits.Copy));
            // Bit 0x1000 with HiddenTraits.
            settings.Add(new Setting(12, 0x1000, Properties.Resources.SettingC_1284ReverseMode_Title, Properties.Resources.SettingC_1284ReverseMode_Description, CatId.Interface, new IOption[]{
                    new Option(Properties.Resources.SettingC_1284ReverseMode_Op1, 0x0000),
                    new Option(Properties.Resources.SettingC_1284ReverseMode_Op2, 0x1000)
            }, Traits.HiddenTraits.Copy));
            // Bit 0x0200 is the only group-12 entry without a traits argument.
            settings.Add(new Setting(12, 0x0200, Properties.Resources.SettingC_InitSignalResetPrinter_Title, Properties.Resources.SettingC_InitSignalResetPrinter_Description, CatId.Interface,
                new IOption[]{
                    new Option(Properties.Resources.SettingC_InitSignalResetPrinter_Op1, 0x0000),
                    new Option(Properties.Resources.SettingC_InitSignalResetPrinter_Op2, 0x0200)
                }));
            // Bit 0x0100 with HiddenTraits.
            settings.Add(new Setting(12, 0x0100, Properties.Resources.SettingC_Ack_Pulse_Width_Title, Properties.Resources.SettingC_Ack_Pulse_Width_Description, CatId.Interface,
                new IOption[]{
                    new Option(Properties.Resources.SettingC_Ack_Pulse_Width_Op1, 0x0000),
                    new Option(Properties.Resources.SettingC_Ack_Pulse_Width_Op2, 0x0100)
                }, Traits.HiddenTraits.Copy));
            // Bit 0x0010 with HiddenTraits.
            settings.Add(new Setting(12, 0x0010, Properties.Resources.SettingC_Status_In_Sending_Title, Properties.Resources.SettingC_Status_In_Sending_Description, CatId.Interface,
                new IOption[]{
                    new Option(Properties.Resources.SettingC_Status_In_Sending_Op1, 0x0000),
                    new Option(Properties.Resources.SettingC_Status_In_Sending_Op2, 0x0010)
                }, Traits.HiddenTraits.Copy));
            // Bit 0x0004 with HiddenTraits.
            settings.Add(new Setting(12, 0x0004, Properties.Resources.SettingC_USB_Substitute_DeviceID_Title, Properties.Resources.SettingC_USB_Substitute_DeviceID_Description,
                CatId.Interface, new IOption[]{
                    new Option(Properties.Resources.SettingC_USB_Substitute_DeviceID_Op1, 0x0000),
                    new Option(Properties.Resources.SettingC_USB_Substitute_DeviceID_Op2, 0x0004)
                }, Traits.HiddenTraits.Copy));
            // Bit 0x0002 with HiddenTraits.
            settings.Add(new Setting(12, 0x0002, Properties.Resources.SettingC_Usb_SerialNo_Title, Properties.Resources.SettingC_Usb_SerialNo_Description, CatId.Interface,
                new IOption[]{
                    new Option(Properties.Resources.SettingC_Usb_SerialNo_Op1, 0x0000),
                    new Option(Properties.Resources.SettingC_Usb_SerialNo_Op2, 0x0002)
                }, Traits.HiddenTraits.Copy));
            // Bit 0x0001 with HiddenTraits.
            settings.Add(new Setting(12, 0x0001, Properties.Resources.SettingC_1284_DeviceID_Title, Properties.Resources.SettingC_1284_DeviceID_Description, CatId.Interface,
                new IOption[]{
                    new Option(Properties.Resources.SettingC_1284_DeviceID_Op1, 0x0000),
                    new Option(Properties.Resources.SettingC_1284_DeviceID_Op2, 0x0001)
                }, Traits.HiddenTraits.Copy));
            // Group 13 starts with bit 0x0010 and HiddenTraits.
            settings.Add(new Setting(13, 0x0010, Properties.Resources.SettingD_Raster_Graphic_Command_Title, Properties.Resources.SettingD_Raster_Graphic_Command_Description, CatId.Interface,
                new IOption[]{
                    new Option(Properties.Resources.SettingD_Raster_Graphic_Command_Op1, 0x0000),
                    new Option(Properties.Resources.SettingD_Raster_Graphic_Command_Op2, 0x0010)
                }, Traits.HiddenTraits.Copy));
            // Mask 0x0003 with 0x0001 first, then 0x0000 and 0x0003 under one label, then 0x0002.
            // The trailing 0x0001 is the position of the option holding 0x0000, and the entry also
            // reads HiddenTraits.
            settings.Add(new Setting(13, 0x0003, Properties.Resources.SettingD_Raster_Graphic_Speed_Title, Properties.Resources.SettingD_Raster_Graphic_Speed_Description, CatId.Interface,
                new IOption[]
                {
                    new Option(Properties.Resources.SettingD_Raster_Graphic_Speed_Op1, 0x0001),
                    new Option(Properties.Resources.SettingD_Raster_Graphic_Speed_Op2, 0x0000, 0x0003),
                    new Option(Properties.Resources.SettingD_Raster_Graphic_Speed_Op3, 0x0002)
                }, 0x0001, Traits.HiddenTraits.Copy));

            // Leading number 15 follows 13 directly; no entry uses 14. Mask 0xF000 lists all
            // sixteen values of the nibble in ascending order.
            settings.Add(new Setting(15, 0xF000, Properties.Resources.SettingF_Consecutive_LF_Title, Properties.Resources.SettingF_Consecutive_LF_Description, CatId.Interface,
                new IOption[]{
                    new Option(Properties.Resources.SettingF_Consecutive_LF_Op1, 0x0000),
                    new Option(Properties.Resources.SettingF_Consecutive_LF_Op2, 0x1000),
                    new Option(Properties.Resources.SettingF_Consecutive_LF_Op3, 0x2000),
                    new Option(Properties.Resources.SettingF_Consecutive_LF_Op4, 0x3000),
                    new Option(Properties.Resources.SettingF_Consecutive_LF_Op5, 0x4000),
                    new Option(Properties.Resources.SettingF_Consecutive_LF_Op6, 0x5000),
                    new Option(Properties.Resources.SettingF_Consecutive_LF_Op7, 0x6000),
                    new Option(Properties.Resources.SettingF_Consecutive_LF_Op8, 0x7000),
                    new Option(Properties.Resources.SettingF_Consecutive_LF_Op9, 0x8000),
                    new Option(Properties.Resources.SettingF_Consecutive_LF_Op10, 0x9000),
                    new Option(Properties.Resources.SettingF_Consecutive_LF_Op11, 0xA000),
                    new Option(Properties.Resources.SettingF_Consecutive_LF_Op12, 0xB000),
                    new Option(Properties.Resources.SettingF_Consecutive_LF_Op13, 0xC000),
                    new Option(Properties.Resources.SettingF_Consecutive_LF_Op14, 0xD000),
                    new Option(Properties.Resources.SettingF_Consecutive_LF_Op15, 0xE000),
                    new Option(Properties.Resources.SettingF_Consecutive_LF_Op16, 0xF000)
                }));

            // Bit 0x0800, just below the 0xF000 field.
            settings.Add(new Setting(15, 0x800, Properties.Resources.SettingF_Consecutive_LF_CutType_Title, Properties.Resources.SettingF_Consecutive_LF_CutType_Description,
                CatId.Interface, new IOption[]
                {
                    new Option(Properties.Resources.SettingF_Consecutive_LF_CutType_Op1, 0x0000),
                    new Option(Properties.Resources.SettingF_Consecutive_LF_CutType_Op2, 0x0800)
                }));

            // List<ISetting>.Sort() with no arguments uses the default comparer for ISetting, so
            // the elements must implement IComparable<ISetting> or IComparable; otherwise it
            // throws InvalidOperationException. The sort is not stable, so entries that compare as
            // equal may come out in any order relative to how they were added.
            settings.Sort();
        }
    }
}
