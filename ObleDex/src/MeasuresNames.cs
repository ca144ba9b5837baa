/*
 * Keeps a static catalogue of measurement units grouped by physical quantity, each unit with a
 * long name, a short name and a scale factor. MeasuresEnumerator takes one group from that
 * catalogue by its mgType and answers per-index queries about it through the
 * ICreateMeasuresEnumerator interface, turning indexes into identifiers and scale ratios. The
 * static lookups search one group by factor or by name, or search every group for a named unit and
 * a partner unit whose factor matches a given ratio. Several lookups index the table directly by
 * group number, so the table order must follow the mgType order.
 */
using System;

namespace ObleDex
{
    /// <summary>
    /// Every getter takes a position in the chosen group's Measures array; get_IsMultiplier and
    /// get_ParamID ignore that position and return the constructor values.
    /// </summary>
    public class MeasuresEnumerator : PowerCommon.ICreateMeasuresEnumerator
    {
        public MeasuresEnumerator(int ParamID, MeasuresNames.mgType Type, int DefaultID, bool IsMultiplier)
        {
            _ParamID = ParamID;
            _Type = Type;
            _DefaultID = DefaultID;
            _IsMultiplier = IsMultiplier;
            // The array is the one held in the static table. If no group matches Type, Array.Find
            // returns a default MeasureGroup whose Measures is null.
            _Measures = MeasuresNames.GetMeasureGroup(Type).Measures;
        }

        public int Count
        {
            get { return _Measures.Length; }
        }

        public int get_Identifier(int aIndex)
        {
            // Packs the group type into the upper 16 bits and the position into the lower bits.
            // For example, Pressure (value 7) with index 3 gives 7 << 16 + 3 = 458755.
            return ((int)_Type << 16) + aIndex;
        }

        public bool get_IsDefault(int aIndex)
        {
            // DefaultID is compared as a position in the group, so only that one index reports
            // true.
            return (aIndex == _DefaultID);
        }

        public bool get_IsMultiplier(int aIndex)
        {
            return _IsMultiplier;
        }

        public double get_Koeff(int aIndex)
        {
            // Gives the unit's factor relative to the default unit. For example, in Energy with
            // DefaultID 9 (factor 3600000), index 2 (factor 1000000) gives 1000000 / 3600000,
            // about 0.2778.
            return _Measures[aIndex].DivKoeff / _Measures[_DefaultID].DivKoeff;
        }

        public int get_MeasureID(int aIndex)
        {
            // The measure id is just the position; get_Identifier is the form that also carries
            // the group type.
            return aIndex;
        }

        public string get_Name(int aIndex)
        {
            return _Measures[aIndex].Name;
        }

        public int get_ParamID(int aIndex)
        {
            return _ParamID;
        }

        private int _ParamID;
        private int _DefaultID;
        private MeasuresNames.mgType _Type;
        private bool _IsMultiplier;
        private MeasuresNames.Measure[] _Measures;
    }

    /// <summary>
    /// Holds the unit table and the lookups over it as static members; Measure and MeasureGroup are
    /// plain value types that carry the table rows.
    /// </summary>
    public class MeasuresNames
    {
        public struct MeasureGroup
        {
            public mgType Type;
            public string Name;
            public Measure[] Measures;

            public MeasureGroup(mgType Type, string Name, Measure[] Measures)
            {
                this.Type = Type;
                this.Name = Name;
                this.Measures = Measures;
            }
            /// <summary>
            /// Compares field by field with the default struct (Type None, null Name and Measures).
            /// That default is what GetMeasureGroup returns when nothing matches, whereas the real
            /// None group has a name and so is not empty.
            /// </summary>
            public bool IsEmpty
            {
                get => this.Equals(new MeasureGroup());
            }
        }
        public struct Measure
        {
            public string Name;
            public string ShortName;
            public double DivKoeff;

            public Measure(string Name, string ShortName, double DivKoeff)
            {
                this.Name = Name;
                this.ShortName = ShortName;
                this.DivKoeff = DivKoeff;
            }

            /// <summary>
            /// True only for a default Measure (null names, factor 0), which is what the Array.Find
            /// lookups below return when no unit matches.
            /// </summary>
            public bool IsEmpty
            {
                get => this.Equals(new Measure());
            }
        }
        /// <summary>
        /// The numeric values must match the positions in MeasureGroups. GetMeasureByKoeff and
        /// GetMeasureByName take a byte group number as a direct array index, and FindMeasure
        /// reports the array index as the group.
        /// </summary>
        public enum mgType
        {
            None,
            Everywhere,
            Energy,
            Volume,
            Weight,
            Temperature,
            Discharge,
            Pressure,
            Power,
            Density,
            Current,
            Voltage,
            EnergyLoss,
            Frequency,
            Time,
            HeatOfCombustion,
            Amplification,
            MixedMeasures,
            Enthalphy
        }

        /// <summary>
        /// One group per mgType, in enum order. DivKoeff is each unit's scale factor; the
        /// enumerator and FindMeasure only use ratios between factors of the same group. Names and
        /// factors can repeat, for example a name shared by Discharge and Power, or two Energy
        /// units both at 3600, so every search returns the first match in table order.
        /// </summary>
        private static MeasureGroup[] MeasureGroups =
        {
            new MeasureGroup(mgType.None, "Нет", new Measure[]{new Measure("Нет", "!   ", 1) }),

            new MeasureGroup(mgType.Everywhere, "Счетный", new Measure[]{new Measure("", "", 1) }),

            new MeasureGroup(mgType.Energy, "Энергия", new Measure[]{new Measure("Дж", "  Дж", 1),
                                                                     new Measure("КДж", " КДж", 1000),
                                                                     new Measure("МДж", " МДж", 1000000), 
                                                                     new Measure("ГДж", " ГДж", 1000000000),
                                                                     new Measure("Кал", " Кал", 4.1868),
                                                                     new Measure("ККал", "ККал", 4186.8),
                                                                     new Measure("МКал", "МКал", 4186800),
                                                                     new Measure("ГКал", "ГКал", 4186800000),
                                                                     new Measure("Втч", " Втч", 3600),
                                                                     new Measure("КВтч", "КВтч", 3600000),
                                                                     new Measure("МВтч", "МВтч", 3600000000),
                                                                     new Measure("ГВтч", "ГВтч", 3600000000000),
                                                                     new Measure("Варч", "Варч", 3600),
                                                                     new Measure("КВарч", "КВрч", 3600000),
                                                                     new Measure("МВарч", "МВрч", 3600000000),
                                                                     new Measure("ГВарч", "ГВрч", 3600000000000)}),
            new MeasureGroup(mgType.Volume, "Объем", new Measure[]{new Measure("куб.м", "  м3", 1 ),
                                                                     new Measure("л",    "   л", 1 / 1000d) }),
            new MeasureGroup( mgType.Weight, "Масса", new Measure[] {new Measure("кг", "  кг", 1 ),
                                                                       new Measure("т", "   т", 1000) }),
            new MeasureGroup(mgType.Temperature, "Температура",new Measure[] { new Measure("град. С", "   С", 1)}),
	        new MeasureGroup(mgType.Discharge, "Расход", new Measure[] { new Measure("куб.м/c", "м3/c", 1 ),
                                                                           new Measure("куб.м/ч", "м3/ч", 0.00027778),
                                                                           new Measure("л/ч", " л/ч", 2.7778e-07),
                                                                           new Measure("т/ч", " т/ч", 0.00027778),
                                                                           new Measure("кг/ч", "кг/ч", 2.7778e-07),
                                                                           new Measure("т/с", " т/с", 1000 / 1000.0),
                                                                           new Measure("кг/с", "кг/с", 1000 / 1000000.0),
                                                                           new Measure("ГКал/ч", "Гк/ч", 1),
                                                                           new Measure("ГДж/ч", "ГДж/ч", 0.23884589662749595),
                                                                           new Measure("кг/мин", "кг/мин", 1d / 3600 / 1000 / 1 * 60),
                                                                           new Measure("л/мин", "л/мин", 2.7778e-07 * 60)}),
            new MeasureGroup( mgType.Pressure, "Давление", new Measure[] { new Measure("Па", "  Па", 1),
                                                                             new Measure("кПа", " кПа", 1000),
                                                                             new Measure("МПа", " МПа", 1000000),
                                                                             new Measure("атм.", " атм", 98066.5),
                                                                             new Measure("кг/см2", "к/с2", 98066.5),
                                                                             new Measure("Bar", " Bar", 100000) }),
            new MeasureGroup(mgType.Power, "Мощность", new Measure[] { new Measure("Вт", "  Вт", 1),
                                                                         new Measure("КВт", " КВт", 1000),
                                                                         new Measure("МВт", " МВт", 1000000),
                                                                         new Measure("ГВт", " ГВт", 1000000000),
                                                                         new Measure("Bар", " Bар", 1),
                                                                         new Measure("кВар", "кВар", 1000),
                                                                         new Measure("МВар", "МВар", 1000000),
                                                                         new Measure("ГВар", "ГВар", 1000000000),
                                                                         new Measure("ВА", "ВА", 1),
                                                                         new Measure("кВА", "кВА", 1000),
                                                                         new Measure("МВА", "МВА", 1000000),
                                                                         new Measure("ГВА", "ГВА", 1000000000),
                                                                         new Measure("ГДж/ч", "ГДж/ч", 1)}),
            new MeasureGroup(mgType.Density, "Плотность", new Measure[] { new Measure("кг/куб.м", "кг/м3", 1),
                                                                           new Measure("т/куб.м", "т/м3", 1000)}),
	        new MeasureGroup(mgType.Current, "Ток", new Measure[] { new Measure("А", "А", 1),
                                                                     new Measure("кА", "кА", 1000),
                                                                     new Measure("мА", "мА", 0.001),
                                                                     new Measure("мкА", "мкА", 0.000001) }),
	        new MeasureGroup(mgType.Voltage, "Напряжение", new Measure[] { new Measure("В", "В", 1),
                                                                             new Measure("кВ", "кВ", 1000),
                                                                             new Measure("мВ", "мВ", 0.001) }),
	        new MeasureGroup(mgType.EnergyLoss, "Энергия потерь", new Measure[] { new Measure("A^2*ч", "A2ч", 1) }),
	        new MeasureGroup(mgType.Frequency, "Частота", new Measure[] { new Measure("Гц", "Гц", 1),
                                                                           new Measure("кГц", "кГц", 1000),
                                                                           new Measure("МГц", "МГц", 1000000) }),
	        new MeasureGroup(mgType.Time, "Время", new Measure[] { new Measure("сек", "сек", 1),
                                                                   new Measure("мин", "мин", 60),
                                                                   new Measure("час", "час", 3600),
                                                                   new Measure("сут", "сут", 86400),
                                                                   new Measure("нед", "нед",604800) }),
	        new MeasureGroup(mgType.HeatOfCombustion, "Уд.об.тепл.сгорания", new Measure[] { new Measure("Дж/куб.м", "Дж/куб.м", 1),
                                                                                               new Measure("кДж/куб.м", "кДж/куб.м", 1000),
                                                                                               new Measure("МДж/куб.м", "МДж/куб.м", 1000000),
                                                                                               new Measure("ГДж/куб.м", "ГДж/куб.м", 1000000000),
                                                                                               new Measure("кал/куб.м", "кал/куб.м", 4.1868),
                                                                                               new Measure("ккал/куб.м", "ккал/куб.м", 4186.8),
                                                                                               new Measure("Мкал/куб.м", "Мкал/куб.м", 4186800),
                                                                                               new Measure("Гкал/куб.м", "Гкал/куб.м", 4186800000) }),
	        new MeasureGroup(mgType.Amplification, "Усиление", new Measure[] { new Measure("dB", "dB", 1) }),
	        new MeasureGroup(mgType.MixedMeasures, "Смешанные", new Measure[] { new Measure("кВт/кВар", "кВт/кВар", 1) }),
	        new MeasureGroup(mgType.Enthalphy, "Энтальпия", new Measure[] { new Measure("кДж/кг", "кДж/кг", 1),
                                                                             new Measure("Дж/кг", "Дж/кг", 0.001)})
        };

        public static MeasureGroup GetMeasureGroup(mgType Type)
        {
            // Linear search on Type; returns the first match, or default(MeasureGroup) when
            // nothing matches.
            return Array.Find(MeasureGroups, mg => mg.Type == Type);
        }

        public static Measure GetMeasureByKoeff(byte AGroup, string AName, double AKoeff)
        {
            // Needs an exact double match on the factor; an empty AName accepts any name. For
            // example, group 2 (Energy) with an empty name and factor 3600 returns the unit at
            // index 8, not the later unit at index 12 that has the same factor.
            return Array.Find(MeasureGroups[AGroup].Measures, m => (m.DivKoeff == AKoeff) && ((AName == "") || (AName == m.Name)));
        }

        public static Measure GetMeasureByName(byte AGroup, string AName, bool AShort)
        {
            // Substring match on the long name, and also on the short name when AShort is set. For
            // example, searching Energy for "Втч" stops at index 8, before the longer "КВтч" that
            // also contains it.
            return Array.Find(MeasureGroups[AGroup].Measures, m => (m.Name.IndexOf(AName) != -1) || ((AShort) && (m.ShortName.IndexOf(AName) != -1)));
        }

        /// <summary>
        /// Looks for a unit named Name in any group, then for a unit in the same group whose factor
        /// equals that unit's factor divided by Koef. On success, Type packs the partner index and
        /// the group, and Num holds the named unit's index.
        /// </summary>
        public static bool FindMeasure(string Name, double Koef, ref int Type, ref int Num)
        {
            double v1, eps;

            for (int i = 0; i < MeasureGroups.Length; i++)
            {
                for (int j = 0; j < MeasureGroups[i].Measures.Length; j++)
                {
                    if (Name != MeasureGroups[i].Measures[j].Name)
                        continue;

                    // For example, Name "КВтч" (Energy index 9, factor 3600000) with Koef 1000
                    // gives v1 = 3600.
                    v1 = MeasureGroups[i].Measures[j].DivKoeff / Koef;
                    // The tolerance is relative to v1 (3.6e-6 when v1 is 3600), so small rounding
                    // in the tabled factors still matches.
                    eps = v1 / 1000000000.0f;

                    for (int k = 0; k < MeasureGroups[i].Measures.Length; k++)
                    {
                        if (Math.Abs(v1 - MeasureGroups[i].Measures[k].DivKoeff) <= eps)
                        {
                            // Partner index in bits 8 and up, group in the low byte. Continuing
                            // the example, index 8 (factor 3600) in group 2 gives (8 << 8) + 2 =
                            // 2050, with Num 9.
                            Type = (k << 8) + i;
                            Num = j;
                            return true;
                        }
                    }
                }
            }

            // Reached when no unit has this name, or no unit in its group has a close enough
            // factor; Type and Num are then left as they were.
            return false;
        }
    }
}
