/*
 * Chooses a colored player marker image for a pitch view from four bound values: an attribute
 * value, whether a player is assigned, a number of positions and a role duty weight. The attribute
 * value is scaled to a 20-point range and bucketed into gray, weak yellow, yellow, orange, weak
 * green or green markers. The six bitmaps are loaded once in the static constructor, and the same
 * instances are returned on every call. Anything other than exactly four values with an int first
 * gives null.
 */
using Avalonia.Data.Converters;
using Avalonia.Media.Imaging;
using Avalonia.Platform;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace DordaNix.Converters {
    public class PlayerPositionToImageConverter : IMultiValueConverter {
        private static Bitmap PitchGrayPlayer;
        private static Bitmap PitchWeakYellowPlayer;
        private static Bitmap PitchYellowPlayer;
        private static Bitmap PitchOrangePlayer;
        private static Bitmap PitchWeakGreenPlayer;
        private static Bitmap PitchGreenPlayer;

        /// <summary>
        /// Loaded once from the DordaNix assembly and shared by every instance.
        /// </summary>
        static PlayerPositionToImageConverter() {
            PitchGrayPlayer = new Bitmap(AssetLoader
                .Open(new Uri("avares://DordaNix/Assets/Pitch/Players/gray.png")));

            PitchWeakYellowPlayer = new Bitmap(AssetLoader
                .Open(new Uri("avares://DordaNix/Assets/Pitch/Players/weakYellow.png")));

            PitchYellowPlayer = new Bitmap(AssetLoader
                .Open(new Uri("avares://DordaNix/Assets/Pitch/Players/yellow.png")));

            PitchOrangePlayer = new Bitmap(AssetLoader
                .Open(new Uri("avares://DordaNix/Assets/Pitch/Players/orange.png")));

            PitchWeakGreenPlayer = new Bitmap(AssetLoader
                .Open(new Uri("avares://DordaNix/Assets/Pitch/Players/weakGreen.png")));

            PitchGreenPlayer = new Bitmap(AssetLoader
                .Open(new Uri("avares://DordaNix/Assets/Pitch/Players/green.png")));
        }

        public object Convert(IList<object> values, Type targetType, object parameter, CultureInfo culture) {
            if (values.Count == 4) {
                object first = values[0];
                int attributeValue;
                if (first is int intValue) {
                    attributeValue = intValue;

                    // Missing or wrongly typed entries fall back to defaults: not assigned, one
                    // position, and a weight of 20, which leaves the attribute value unscaled.
                    bool isPlayerAssigned = values[1] is bool boolValue ? boolValue : false;
                    int numberOfPositions = values[2] is int intValue2 ? intValue2 : 1;
                    int roleDutyWeight = values[3] is int intValue3 ? intValue3 : 20;

                    // A scaled value of 3 or less shows the gray marker only for an assigned
                    // player. For a player who is not assigned, control falls through to the final
                    // return and yields null, so no marker is shown.
                    if (GetValueWith20Range(attributeValue, numberOfPositions, roleDutyWeight) <= 3) {
                        if (isPlayerAssigned) {
                            return PitchGrayPlayer;
                        }
                    } else {
                        if (GetValueWith20Range(attributeValue, numberOfPositions, roleDutyWeight) <= 8) {
                            return PitchWeakYellowPlayer;
                        } else if (GetValueWith20Range(attributeValue, numberOfPositions, roleDutyWeight) == 9) {
                            return PitchYellowPlayer;
                        } else if (GetValueWith20Range(attributeValue, numberOfPositions, roleDutyWeight) <= 13) {
                            return PitchOrangePlayer;
                        } else if (GetValueWith20Range(attributeValue, numberOfPositions, roleDutyWeight) <= 19) {
                            return PitchWeakGreenPlayer;
                        } else {
                            return PitchGreenPlayer;
                        }
                    }
                }
            }

            return null;
        }

        public object[] ConvertBack(object value,
            Type[] targetTypes,
            object parameter,
            CultureInfo culture) {
            return null;
        }

        /// <summary>
        /// A weight of 20 returns the value as it is. Any other weight divides the value by weight
        /// / 20 in integer arithmetic, with a divisor of at least 1. For example, weight 100 maps
        /// 85 to 85 / 5 = 17, and every weight below 40 divides by 1.
        /// </summary>
        private int GetValueWith20Range(int value, int screenRange, int databaseRange) {
            if (databaseRange == 20) {
                return value;
            }

            int scale = Math.Max(1, databaseRange / 20);
            return value / scale;
        }
    }
}
