/*
 * Models one printer setting: where it sits in device data (a bank byte and a bit mask), its list
 * of options with a selected and a default index, traits that govern visibility and region, and
 * the environments it applies to. SetEnvironment installs one Env built from a printer connection,
 * and IsUsedIn then checks it. SetDefaultOptionIndex masks bits loaded from the device and makes
 * the first matching option the default, calling subscribed handlers when the default changes.
 * RewindDefault copies the default into the selection, so it gives the loaded value only after
 * SetDefaultOptionIndex has run.
 */
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Jalmetix.PrinterUtility.PrinterSettingsFn
{
    internal class Setting : ISetting, IComparable
    {
        /// <summary>
        /// Starts empty, so IsUsedIn returns false under every condition until SetEnvironment
        /// replaces it with a one-item list.
        /// </summary>
        private List<IEnv> supportSystems = new List<IEnv>();
        CatId category = CatId.None;
        string title;
        string description;
        /// <summary>
        /// Compared by IsBankMatchFor and exposed as an int through ISetting.Bank.
        /// </summary>
        byte bank = 0;
        /// <summary>
        /// ANDed with the loaded bits in SetDefaultOptionIndex, so only this setting's bits reach
        /// the option match.
        /// </summary>
        ushort bitMask = 0;

        int seriesNo;
        IOption[] options;
        /// <summary>
        /// The Option getter reads options at this index with no bounds check of its own, so the
        /// value must stay inside the array.
        /// </summary>
        int selectedOptionIndex = 0;
        int defaultOptionIndex = 0;
        ITraits traits;
        /// <summary>
        /// Null until a handler is subscribed; SetDefaultOptionIndex checks for null before
        /// invoking it.
        /// </summary>
        ChangeDefaultOptionIndexEventHandler changeDefaultOptionIndexEvent;

        /// <summary>
        /// The overloads differ only in the optional values they take: seriesNo falls back to 0,
        /// defaultOptionIndex to 0 and traits to Traits.StandardTraits.
        /// </summary>
        public Setting(byte bank, ushort bitset, string title, string description, CatId category, IOption[] options)
        {
            this.bank = bank;
            this.bitMask = bitset;
            this.title = title;
            this.description = description;
            this.category = category;
            this.options = options;
            selectedOptionIndex = defaultOptionIndex = 0;
            traits = Traits.StandardTraits;
        }

        public Setting(byte bank, ushort bitset, string title, string description, CatId category, IOption[] options, int defaultOptionIndex)
        {
            this.bank = bank;
            this.bitMask = bitset;
            this.title = title;
            this.description = description;
            this.category = category;
            this.options = options;
            this.defaultOptionIndex = defaultOptionIndex;
            // If the test fails, selectedOptionIndex keeps its initial 0 while defaultOptionIndex
            // still holds the passed value.
            if (options.Length >= defaultOptionIndex)
            {
                selectedOptionIndex = defaultOptionIndex;
            }
            traits = Traits.StandardTraits;
        }

        public Setting(byte bank, ushort bitset, string title, string description, CatId category, IOption[] options, ITraits traits)
        {
            this.bank = bank;
            this.bitMask = bitset;
            this.title = title;
            this.description = description;
            this.category = category;
            this.options = options;
            selectedOptionIndex = defaultOptionIndex = 0;
            this.traits = traits;
        }

        public Setting(byte bank, ushort bitset, string title, string description, CatId category, IOption[] options, int defaultOptionIndex, ITraits traits)
        {
            this.bank = bank;
            this.bitMask = bitset;
            this.title = title;
            this.description = description;
            this.category = category;
            this.options = options;
            this.defaultOptionIndex = defaultOptionIndex;
            if (options.Length >= defaultOptionIndex)
            {
                selectedOptionIndex = defaultOptionIndex;
            }
            this.traits = traits;
        }

        public Setting(byte bank, ushort bitset, string title, int seriesNo, string description, CatId category, IOption[] options)
        {
            this.bank = bank;
            this.bitMask = bitset;
            this.title = title;
            this.description = description;
            this.category = category;
            this.options = options;
            selectedOptionIndex = defaultOptionIndex = 0;
            traits = Traits.StandardTraits;

            this.seriesNo = seriesNo;
        }

        public Setting(byte bank, ushort bitset, string title, int seriesNo, string description, CatId category, IOption[] options, int defaultOptionIndex)
        {
            this.bank = bank;
            this.bitMask = bitset;
            this.title = title;
            this.seriesNo = seriesNo;
            this.description = description;
            this.category = category;
            this.options = options;
            this.defaultOptionIndex = defaultOptionIndex;
            if (options.Length >= defaultOptionIndex)
            {
                selectedOptionIndex = defaultOptionIndex;
            }
            traits = Traits.StandardTraits;
        }

        public Setting(byte bank, ushort bitset, string title, int seriesNo, string description, CatId category, IOption[] options, ITraits traits)
        {
            this.bank = bank;
            this.bitMask = bitset;
            this.title = title;
            this.seriesNo = seriesNo;
            this.description = description;
            this.category = category;
            this.options = options;
            selectedOptionIndex = defaultOptionIndex = 0;
            this.traits = traits;
        }

        public Setting(byte bank, ushort bitset, string title, int seriesNo, string description, CatId category, IOption[] options, int defaultOptionIndex, ITraits traits)
        {
            this.bank = bank;
            this.bitMask = bitset;
            this.title = title;
            this.seriesNo = seriesNo;
            this.description = description;
            this.category = category;
            this.options = options;
            this.defaultOptionIndex = defaultOptionIndex;
            if (options.Length >= defaultOptionIndex)
            {
                selectedOptionIndex = defaultOptionIndex;
            }
            this.traits = traits;
        }

        /// <summary>
        /// Orders settings by title using the culture-sensitive string.CompareTo; obj is cast to
        /// ISetting, so a non-ISetting argument throws InvalidCastException.
        /// </summary>
        int IComparable.CompareTo(object obj)
        {
            //対象物はISettingのインスタンスである
            return title.CompareTo(((ISetting)obj).Title);
        }

        bool ISetting.IsUsedIn(IPrinterConnection applicationSettings, FitCondition condition)
        {
            // Hidden settings are excluded under every condition except PlusHidden.
            if (condition != FitCondition.PlusHidden && traits.Hidden)
            {
                return false;
            }
            if (condition == FitCondition.JustFitConnection)
            {
                // Only the JustFitConnection condition also filters Japanese-only settings, by testing
                // whether the current culture's English name contains "Japanese"; other conditions
                // skip this check.
                if (!CultureInfo.CurrentCulture.EnglishName.Contains("Japanese") && traits.JapaneseOnlySupport)
                {
                    return false;
                }
                // Any single matching environment is enough; an empty list yields false.
                foreach (var supportSystem in supportSystems)
                {
                    if (supportSystem.IsMatchFor(applicationSettings))
                    {
                        return true;
                    }
                }
                return false;
            }
            else
            {
                // Outside JustFitConnection, only the hidden trait and the environment match
                // decide the result.
                foreach (var supportSystem in supportSystems)
                {
                    if (supportSystem.IsMatchFor(applicationSettings))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        void ISetting.RewindDefault()
        {
            // Falls back to the first option when the default lies past the end; for example, with
            // 3 options and a default of 4 the selection becomes 0.
            selectedOptionIndex = defaultOptionIndex <= options.Length - 1 ? defaultOptionIndex : 0;
        }

        void ISetting.HiddenToShow()
        {
            // Changes the traits object itself, so IsUsedIn stops excluding this setting as hidden
            // under any condition.
            traits.Hidden = false;
        }


        CatId ISetting.Category
        {
            get { return this.category; }
        }
        string ISetting.Title
        {
            get { return this.title; }
        }
        int ISetting.SeriesNo
        {
            get { return this.seriesNo; }
        }
        string ISetting.Description
        {
            get { return this.description; }
        }
        int ISetting.Bank
        {
            get { return this.bank; }
        }
        ushort ISetting.BitMask
        {
            get { return this.bitMask; }
        }
        IOption ISetting.Option
        {
            // Returns the currently selected option, so it follows every change to
            // SelectedOptionIndex, Sbcs or RewindDefault.
            get { return this.options[selectedOptionIndex]; }
        }
        IOption[] ISetting.Options
        {
            get { return this.options; }
        }
        string[] ISetting.OptionNames
        {
            get
            {
                List<string> optionNames = new List<string>();
                foreach (var item in options)
                {
                    optionNames.Add(item.Name);
                }
                //デフォルトオプションに印をつける
                if (options.Length >= defaultOptionIndex + 1)
                {
                    optionNames[defaultOptionIndex] += " *";
                }

                return optionNames.ToArray();
            }
        }
        int ISetting.SelectedOptionIndex
        {
            get { return this.selectedOptionIndex; }
            set { this.selectedOptionIndex = value; }
        }
        int ISetting.DefaultOptionIndex
        {
            get { return this.defaultOptionIndex; }
        }
        /// <summary>
        /// 設定しているビット値と,プリンタデバイスからロードしたビット値(2Bの値)を比較して一致するオプションをデフォルトにする
        /// </summary>
        /// <param name="loadedBitset"></param>
        void ISetting.SetDefaultOptionIndex(ushort loadedBitset)
        {
            int _prevDefaultOptionIndex = defaultOptionIndex;
            // Isolates this setting's bits; for example, a mask of 0x0030 and loaded bits of
            // 0x1234 give 0x0030.
            ushort maskedBits =
            //bitAnd
                (ushort)(this.bitMask & loadedBitset);
            // The first matching option wins; if none matches, the default becomes 0.
            int matchedIndex = 0;
            for (int j = 0; j < this.options.Length; j++)
            {
                if (options[j].IsIdMatchFor(maskedBits))
                {
                    //デフォルトになるオプションを選択
                    matchedIndex = j;
                    break;
                }
            }
            defaultOptionIndex = matchedIndex;

            // Handlers run only when the default actually changes, so loading the same bits twice
            // notifies them once.
            if (_prevDefaultOptionIndex != defaultOptionIndex && this.changeDefaultOptionIndexEvent != null)
            {
                this.changeDefaultOptionIndexEvent();
            }
        }

        bool ISetting.IsBankMatchFor(byte testBank)
        {
            if (this.bank != testBank)
            {
                return false;
            }
            return true;
        }

        void ISetting.SetEnvironment(IPrinterConnection printerConnection)
        {
            // Replaces rather than appends, so only the most recent connection is matched by
            // IsUsedIn.
            this.supportSystems = new List<IEnv>();
            this.supportSystems.Add(new Env(printerConnection));
        }

        bool ISetting.Enable(Region region)
        {
            // Region-independent settings are enabled in every region; otherwise the traits
            // decide.
            if (traits.RegionDependency == false)
            {
                return true;
            }
            return this.traits.Enable(region);
        }

        bool ISetting.IsRegionSetting
        {
            get
            {
                return traits.RegionSetting;
            }
        }

        bool ISetting.Sbcs
        {
            get
            {
                // True exactly when the first option is selected; the setter selects index 0 for
                // true and index 1 for false.
                if (selectedOptionIndex == 0)
                {
                    return true;

                }
                return false;
            }
            set
            {
                selectedOptionIndex = value == true ? 0 : 1;
            }
        }

        void ISetting.SubscribeChangeDefaultOptionIndex(ChangeDefaultOptionIndexEventHandler handler)
        {
            // Handlers combine with +=, so several can be registered, and they run in subscription
            // order; a handler subscribed twice runs twice.
            this.changeDefaultOptionIndexEvent += handler;
        }
    }
}
