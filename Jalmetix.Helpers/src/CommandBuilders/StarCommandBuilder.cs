using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Jalmetix.Helpers.CommandBuilders {
	/// <summary>
	/// Builds raw printer command bytes as static helpers; every method returns a new array, so
	/// callers may concatenate or change results freely.
	/// </summary>
	public sealed class StarCommandBuilder {
		public enum CutType {
			/// <summary>
			/// No cut
			/// </summary>
			NoCut,

			/// <summary>
			/// Full cut without feed
			/// </summary>
			FullCut,

			/// <summary>
			/// Partial cut without feed  
			/// </summary>
			PartialCut,

			/// <summary>
			/// Full cut with feed, cut position is at [paper end + cut position offset]
			/// </summary>
			FullCutWithFeed,

			/// <summary>
			/// Partial cut with feed, cut position is at [paper end + cut position offset]
			/// </summary>
			PartialCutWithFeed, PartialWithFeed = PartialCutWithFeed
		}

		public enum FeedType {
			/// <summary>
			/// Feed one line
			/// </summary>
			Line
		}

		/// <summary>
		/// Available colors for logo printing
		/// </summary>
		public enum ColorType {
			Black, Mono = Black
		}

		/// <summary>
		/// Private constructor keeps the class static-only; all members are static.
		/// </summary>
		private StarCommandBuilder() {
		}

		/// <summary>
		/// FullCut command
		/// </summary>
		public static byte[] FullCut => new byte [] {
			27, 100, 48
		};

		/// <summary>
		/// PartialCut command
		/// </summary>
		public static byte[] PartialCut => new byte[] {
			27, 100, 49
		};

		/// <summary>
		/// FullCutWithFeed command
		/// </summary>
		public static byte[] FullCutWithFeed => new byte[] {
			27, 100, 50
		};

		/// <summary>
		/// PartialCutWithFeed command
		/// </summary>
		public static byte[] ParcialCutWithFeed => new byte[] {
			27, 100, 51
		};

		/// <summary>
		/// Builds command to print bitmap in Line mode
		/// </summary>
		/// <param name="image">Bitmap to print</param>
		/// <returns>Printer command to print bitmap in Line mode</returns>
		public static byte[] BuildDotMatrixLineModeImagePrintCommand(System.Drawing.Bitmap image)
		{
		    List<byte> targetData = new List<byte>();
            // Number of full 16-row bands; e.g. height 40 gives 2 bands here and a 8-row remainder
            // handled below.
            int startHightCount = image.Height / 16;
            int rawCount;
            for (int startHight = 0; startHight < startHightCount; startHight++)
            {
                rawCount = 0;

                // ESC L header with width split into low and high byte; e.g. width 300 gives 44,
                // 1.
                targetData.AddRange(new byte[4] { 0x1B, (byte)('L'), (byte)(image.Width % 256), (byte)(image.Width / 256) });
                byte[] imageRowData = new byte[image.Width];
                // First pass takes rows 0, 2, 4 ... 14 of this band, one byte per column.
                ConvertTestDataStar(startHight, imageRowData, rawCount, image);
                targetData.AddRange(imageRowData);
                // Feeds 1 after the even-row pass so the odd-row pass lands between its dots.
                targetData.AddRange(new byte[3] { 0x1B, (byte)('I'), (byte)(1) });

                targetData.AddRange(new byte[4] { 0x1B, (byte)('L'), (byte)(image.Width % 256), (byte)(image.Width / 256) });
                rawCount = 1;

                byte[] imageRawData2 = new byte[image.Width];
                ConvertTestDataStar(startHight, imageRawData2, rawCount, image);
                targetData.AddRange(imageRawData2);
                // Feeds 15 after the odd pass, so the two feeds total 16, one full band.
                targetData.AddRange(new byte[3] { 0x1B, (byte)('I'), (byte)(15) });
            }

		    // Leftover rows under 16 are printed with the same two-pass layout, reading only rows
		    // below the remainder.
		    int hightBytesRest = image.Height % 16;
            if (hightBytesRest != 0)
		    {
                int rowParity = 0;
                targetData.AddRange(new byte[4] { 0x1B, (byte)('L'), (byte)(image.Width % 256), (byte)(image.Width / 256) });
                byte[] imageRowData = new byte[image.Width];
                ConvertLastTestDataStar(startHightCount, imageRowData,hightBytesRest,rowParity, image);
                targetData.AddRange(imageRowData);
                targetData.AddRange(new byte[3] { 0x1B, (byte)('I'), (byte)(1) });

                rowParity = 1;
                targetData.AddRange(new byte[4] { 0x1B, (byte)('L'), (byte)(image.Width % 256), (byte)(image.Width / 256) });
                byte[] imageRowData2 = new byte[image.Width];
                ConvertLastTestDataStar(startHightCount, imageRowData2, hightBytesRest, rowParity, image);
                targetData.AddRange(imageRowData2);
                targetData.AddRange(new byte[3] { 0x1B, (byte)('I'), (byte)(15) });
            }
		    return targetData.ToArray();
		}

	    /// <summary>
	    /// Sets one bit in the column byte for a black pixel (red channel 0); row 0 of a pass lands
	    /// in the top bit 0x80.
	    /// </summary>
	    private static void ShiftBit(System.Drawing.Bitmap picData, int TestWide, int bit, int TestHeight, byte[] TestImadeData,int raw)
	    {
	        int TestHeightRaw;
	        if (bit == 16)
	        {
	            // With 16-row bands each pass takes every second row, so halving maps rows 0..15
	            // to bits 0..7 of one byte.
	            TestHeightRaw = TestHeight/2;
	        }
	        else
	        {
	            TestHeightRaw = TestHeight;
	        }
	        // GetPixel throws past the image edge; the empty catch leaves that bit clear, so
	        // out-of-range rows print white.
	        try
	        {
	            // raw is the band index, so the absolute row is band * 16 + row within band.
	            if (picData.GetPixel(TestWide, TestHeight + (raw * bit)).R == 0)
	            {
	                switch (TestHeightRaw%8)
	                {
	                    case 7:
	                        TestImadeData[TestWide] |= (0x01);
	                        break;
	                    case 6:
	                        TestImadeData[TestWide] |= (0x02);
	                        break;
	                    case 5:
	                        TestImadeData[TestWide] |= (0x04);
	                        break;
	                    case 4:
	                        TestImadeData[TestWide] |= (0x08);
	                        break;
	                    case 3:
	                        TestImadeData[TestWide] |= (0x10);
	                        break;
	                    case 2:
	                        TestImadeData[TestWide] |= (0x20);
	                        break;
	                    case 1:
	                        TestImadeData[TestWide] |= (0x40);
	                        break;
	                    case 0:
	                        TestImadeData[TestWide] |= (0x80);
	                        break;
	                }
	            }
	        }
	        catch
	        {
	        }
        }

	    private static void ConvertTestDataStar(int raw, byte[] TestImadeData, int rawCount, System.Drawing.Bitmap image)
	    {
			// Works on a copy of the bitmap; the copy is disposed at the end of this method.
			System.Drawing.Bitmap picData = new System.Drawing.Bitmap(image);

            for (int TestWide = 0; TestWide < image.Width; TestWide++)
	        {
	            if (rawCount==0)
	            {
	                for (int TestHeight = 0; TestHeight< 16; TestHeight+=2)
	                {
	                    ShiftBit(picData,TestWide,16,TestHeight,TestImadeData,raw);
	                }
	            }
	            else if (rawCount==1)
	            {
	                for (int TestHeight = 1; TestHeight < 16; TestHeight += 2)
	                {
	                    ShiftBit(picData, TestWide, 16, TestHeight, TestImadeData, raw);
                    }
                }
            }
            picData.Dispose();
	    }

	    /// <summary>
	    /// Same as ConvertTestDataStar but only reads rows below Lastraw, the remainder height of
	    /// the last band.
	    /// </summary>
	    private static void ConvertLastTestDataStar(int raw, byte[] TestImadeData,int Lastraw,int rawCount, System.Drawing.Bitmap image)
	    {
	        System.Drawing.Bitmap picData = new System.Drawing.Bitmap(image);

	        for (int TestWide = 0; TestWide < image.Width; TestWide++)
	        {
	            if (rawCount == 0)
	            {
	                for (int TestHeight = 0; TestHeight < Lastraw; TestHeight += 2)
	                {
	                    ShiftBit(picData, TestWide, 16, TestHeight, TestImadeData, raw);
	                }
	            }
	            else if (rawCount == 1)
	            {
	                for (int TestHeight = 1; TestHeight < Lastraw; TestHeight += 2)
	                {
	                    ShiftBit(picData, TestWide, 16, TestHeight, TestImadeData, raw);
	                }
	            }
	        }
	        picData.Dispose();
	    }

        /// <summary>
        /// Builds command to print bitmap in bands of 24 dots
        /// </summary>
        /// <param name="image">Bitmap to print</param>
        /// <returns>Command to print bitmap</returns>
        public static byte[] BuildThermalLineModeImagePrintCommand( System.Drawing.Bitmap image ) {
			int wide = image.Width;
			int high = image.Height;
			// Each 24-row band takes 4 header bytes, 3 bytes per column and 3 trailer bytes; e.g.
			// width 100, height 30 gives 2 bands of 307 bytes.
			byte[] targetData = new byte[(RoundNumberTo24( high ) / 24) * (4 + wide * 3 + 3)];

			int j = 0;
			// Height is rounded up, so the last band is padded with white rows instead of being
			// dropped.
			for( int i = 0; i < RoundNumberTo24( high ) / 24; i++ ) {
				targetData[j++] = 27;
				targetData[j++] = (byte)'X';
				targetData[j++] = (byte)(wide % 256); // Low order byte of horizontal direction
				targetData[j++] = (byte)(wide / 256); // High order byte of horizontal direction

				for( int k = 0; k < wide; k++ ) {
					int y = i * 24;

					if( y < high ) {
						// Pixels darker than brightness 0.5 set the bit; the first row of each
						// byte goes to the top bit.
						targetData[j] |= (byte)((image.GetPixel( k, y ).GetBrightness() < 0.5 ? 1 : 0) << 7);
					}
					if( y + 1 < high ) {
						targetData[j] |= (byte)((image.GetPixel( k, y + 1 ).GetBrightness() < 0.5 ? 1 : 0) << 6);
					}
					if( y + 2 < high ) {
						targetData[j] |= (byte)((image.GetPixel( k, y + 2 ).GetBrightness() < 0.5 ? 1 : 0) << 5);
					}
					if( y + 3 < high ) {
						targetData[j] |= (byte)((image.GetPixel( k, y + 3 ).GetBrightness() < 0.5 ? 1 : 0) << 4);
					}
					if( y + 4 < high ) {
						targetData[j] |= (byte)((image.GetPixel( k, y + 4 ).GetBrightness() < 0.5 ? 1 : 0) << 3);
					}
					if( y + 5 < high ) {
						targetData[j] |= (byte)((image.GetPixel( k, y + 5 ).GetBrightness() < 0.5 ? 1 : 0) << 2);
					}
					if( y + 6 < high ) {
						targetData[j] |= (byte)((image.GetPixel( k, y + 6 ).GetBrightness() < 0.5 ? 1 : 0) << 1);
					}
					if( y + 7 < high ) {
						targetData[j] |= (byte)(image.GetPixel( k, y + 7 ).GetBrightness() < 0.5 ? 1 : 0);
					}
					j++;

					if( y + 8 < high ) {
						targetData[j] |= (byte)((image.GetPixel( k, y + 8 ).GetBrightness() < 0.5 ? 1 : 0) << 7);
					}
					if( y + 9 < high ) {
						targetData[j] |= (byte)((image.GetPixel( k, y + 9 ).GetBrightness() < 0.5 ? 1 : 0) << 6);
					}
					if( y + 10 < high ) {
						targetData[j] |= (byte)((image.GetPixel( k, y + 10 ).GetBrightness() < 0.5 ? 1 : 0) << 5);
					}
					if( y + 11 < high ) {
						targetData[j] |= (byte)((image.GetPixel( k, y + 11 ).GetBrightness() < 0.5 ? 1 : 0) << 4);
					}
					if( y + 12 < high ) {
						targetData[j] |= (byte)((image.GetPixel( k, y + 12 ).GetBrightness() < 0.5 ? 1 : 0) << 3);
					}
					if( y + 13 < high ) {
						targetData[j] |= (byte)((image.GetPixel( k, y + 13 ).GetBrightness() < 0.5 ? 1 : 0) << 2);
					}
					if( y + 14 < high ) {
						targetData[j] |= (byte)((image.GetPixel( k, y + 14 ).GetBrightness() < 0.5 ? 1 : 0) << 1);
					}
					if( y + 15 < high ) {
						targetData[j] |= (byte)(image.GetPixel( k, y + 15 ).GetBrightness() < 0.5 ? 1 : 0);
					}
					j++;

					if( y + 16 < high ) {
						targetData[j] |= (byte)((image.GetPixel( k, y + 16 ).GetBrightness() < 0.5 ? 1 : 0) << 7);
					}
					if( y + 17 < high ) {
						targetData[j] |= (byte)((image.GetPixel( k, y + 17 ).GetBrightness() < 0.5 ? 1 : 0) << 6);
					}
					if( y + 18 < high ) {
						targetData[j] |= (byte)((image.GetPixel( k, y + 18 ).GetBrightness() < 0.5 ? 1 : 0) << 5);
					}
					if( y + 19 < high ) {
						targetData[j] |= (byte)((image.GetPixel( k, y + 19 ).GetBrightness() < 0.5 ? 1 : 0) << 4);
					}
					if( y + 20 < high ) {
						targetData[j] |= (byte)((image.GetPixel( k, y + 20 ).GetBrightness() < 0.5 ? 1 : 0) << 3);
					}
					if( y + 21 < high ) {
						targetData[j] |= (byte)((image.GetPixel( k, y + 21 ).GetBrightness() < 0.5 ? 1 : 0) << 2);
					}
					if( y + 22 < high ) {
						targetData[j] |= (byte)((image.GetPixel( k, y + 22 ).GetBrightness() < 0.5 ? 1 : 0) << 1);
					}
					if( y + 23 < high ) {
						targetData[j] |= (byte)(image.GetPixel( k, y + 23 ).GetBrightness() < 0.5 ? 1 : 0);
					}
					j++;
				}

				targetData[j++] = 27;
				targetData[j++] = (byte)'I';
				// ESC I 24 feeds exactly one band after it is printed.
				targetData[j++] = 24;
			}
			return targetData;
		}

		/// <summary>
		/// Builds command to store bitmap to printer memory
		/// </summary>
		/// <param name="logoImages">Array of bitmaps to store</param>
		/// <returns>Command to store bitmap to printer memory</returns>
		public static byte[] BuildLogoStoreCommand( System.Drawing.Bitmap[] logoImages ) {
			// The logo count is sent as a single byte, so more than 255 cannot be encoded.
			if( logoImages.Length > byte.MaxValue ) {
				throw new ArgumentException( Properties.Resources.String_TooManyLogos );
			}
			// Size comes from CalculateLogoStoreCommandSize, which also throws if any logo is too
			// large.
			byte[] targetData = new byte[CalculateLogoStoreCommandSize( logoImages, true )];

			int t = 0;

			// ESC FS q n[1] [xL xH yL yH d1...dk]1 ... [xL xH yL yH d1...dk]n

			targetData[t++] = 0x1B;
			targetData[t++] = 0x1C;
			targetData[t++] = 0x71;
			targetData[t++] = (byte)logoImages.Length;

			foreach( System.Drawing.Bitmap logoImage in logoImages ) {
				int wide = logoImage.Width;
				int high = logoImage.Height;

				// Width and height are padded up to multiples of 8; padded pixels stay 0 (white).
				int newWide = RoundNumberTo8( wide );
				int newHigh = RoundNumberTo8( high );

				int nw = newHigh / 8;

				// Width is written in 8-dot units as low and high byte; e.g. width 100 rounds to
				// 104 and is sent as 13, 0.
				targetData[t++] = (byte)((newWide/8) % 256);
				targetData[t++] = (byte)((newWide/8) / 256);

				targetData[t++] = (byte)((newHigh/8) % 256);
				targetData[t++] = (byte)((newHigh/8) / 256);

				// Data is column-major: for each column, every 8-row byte from top to bottom.
				for( int i = 0; i < newWide; i++ ) {
					for( int k = 0; k < nw; k++ ) {
						if( i >= wide ) {
							// Columns beyond the real width are padding and are written as zero.
							targetData[t] = 0;
						} else {
							int y = k * 8;

							if( y < high ) {
								targetData[t] |= (byte)((logoImage.GetPixel( i, y ).GetBrightness() < 0.5 ? 1 : 0) << 7);
							}
							if( y + 1 < high ) {
								targetData[t] |= (byte)((logoImage.GetPixel( i, y + 1 ).GetBrightness() < 0.5 ? 1 : 0) << 6);
							}
							if( y + 2 < high ) {
								targetData[t] |= (byte)((logoImage.GetPixel( i, y + 2 ).GetBrightness() < 0.5 ? 1 : 0) << 5);
							}
							if( y + 3 < high ) {
								targetData[t] |= (byte)((logoImage.GetPixel( i, y + 3 ).GetBrightness() < 0.5 ? 1 : 0) << 4);
							}
							if( y + 4 < high ) {
								targetData[t] |= (byte)((logoImage.GetPixel( i, y + 4 ).GetBrightness() < 0.5 ? 1 : 0) << 3);
							}
							if( y + 5 < high ) {
								targetData[t] |= (byte)((logoImage.GetPixel( i, y + 5 ).GetBrightness() < 0.5 ? 1 : 0) << 2);
							}
							if( y + 6 < high ) {
								targetData[t] |= (byte)((logoImage.GetPixel( i, y + 6 ).GetBrightness() < 0.5 ? 1 : 0) << 1);
							}
							if( y + 7 < high ) {
								targetData[t] |= (byte)(logoImage.GetPixel( i, y + 7 ).GetBrightness() < 0.5 ? 1 : 0);
							}
						}
						t++;
					}
				}

			}
			return targetData;
		}

		/// <summary>
		/// Calculates size of commend to store logo in printer memory
		/// </summary>
		/// <param name="logoImages">Logo images</param>
		/// <param name="includeCommandSize">Specifies whether to include command header size in calculation or not</param>
		public static int CalculateLogoStoreCommandSize( System.Drawing.Bitmap[] logoImages, bool includeCommandSize ) {
			int totalsize = 0;
			// Header is ESC FS q plus the logo count.
			if (includeCommandSize) { // add ESC FS q n
				totalsize += 4;
			}

			foreach( System.Drawing.Bitmap logoImage in logoImages ) {
				// With includeCommandSize false the result is only the image data size, so it can
				// be checked against printer memory.
				if (includeCommandSize) { // if including command size, add 4 bytes to define body size for each slide. This method is also used to determine if a graphic will fit on the receipt printer (should not include this size in that case!)
					totalsize += 4;
				}

				int wide = logoImage.Width;
				int high = logoImage.Height;

				int newWide = RoundNumberTo8( wide );
				int newHigh = RoundNumberTo8( high );

				// Safety checks since we use a 2-byte int to store these values and if it goes wrong, we can blow up the printer!!
				int xl = newWide;
				int yl = newHigh / 8;

				// Limits apply to the padded sizes: width above 1023 dots or more than 288
				// eight-row bytes is rejected.
				if ((xl > 1023) || (yl > 288)) {
					throw new ArgumentException(Properties.Resources.String_Exceed_MaxLogoSize);
				}

				// One byte per dot column per 8 rows; e.g. 100 x 20 gives 104 * 3 = 312 bytes.
				totalsize += (xl) * (yl);
			}

			return totalsize;
		}

		/// <summary>
		/// Builds command to store bitmap to printer memory. ESC/POS only!!!
		/// </summary>
		/// <param name="logoImage">Logo bitmap</param>
		/// <param name="keyCode">Key to store logo</param>
		/// <param name="colorType">Logo color</param>
		/// <returns>Command to store bitmap to printer memory</returns>
		public static byte[] BuildLogoStoreCommand2(System.Drawing.Bitmap logoImage, char[] keyCode, StarCommandBuilder.ColorType colorType)
		{
			List<byte> targetData = new List<byte>();

			// ESC is put before the bytes produced by ESCPOSCommandBuilder.
			targetData.Add(0x1B);
			ESCPOSCommandBuilder.ColorType escposColorType;
			// Only Black maps to the ESC/POS color; any other value throws.
			if (colorType == ColorType.Black) {
				escposColorType = ESCPOSCommandBuilder.ColorType.Black;
			} else {
				throw new ArgumentOutOfRangeException();
			}
			targetData.AddRange(ESCPOSCommandBuilder.BuildLogoStoreCommand2(logoImage, keyCode, escposColorType));

			return targetData.ToArray();
		}

		/// <summary>
		/// Round number to 8
		/// </summary>
		/// <param name="roundNumber">number to round</param>
		/// <returns>rounded number</returns>
		static private int RoundNumberTo8(int roundNumber) {
			if( roundNumber % 8 == 0 ) {
				return roundNumber;
			}
			// Rounds up to the next multiple; e.g. 13 becomes 16, while 16 stays 16.
			return roundNumber + (8 - roundNumber % 8);
		}

		/// <summary>
		/// Round number to 24
		/// </summary>
		/// <param name="roundNumber">number to round</param>
		/// <returns>Rounded number</returns>
		static private int RoundNumberTo24( int roundNumber ) {
			if( roundNumber % 24 == 0 ) {
				return roundNumber;
			}
			return roundNumber + (24 - roundNumber % 24);
		}

		/// <summary>
		/// Round number to 16
		/// </summary>
		/// <param name="roundNumber">Number to round</param>
		/// <returns>Rounded number</returns>
		static private int RoundNumberTo16( int roundNumber ) {
			if( roundNumber % 16 == 0 ) {
				return roundNumber;
			}
			return roundNumber + (16 - roundNumber % 16);
		}

		/// <summary>
		/// Builds command to print logo
		/// </summary>
		/// <param name="logoNumber">Number of logo in printer memory</param>
		/// <returns>Command to print logo saved in printer memory</returns>
		static public byte[] BuildLogoPrintCommand( byte logoNumber ) {
			// Logo number 0 is rejected; the caller must pass 1 or higher.
			if( logoNumber == 0 ) {
				throw new ArgumentException( Properties.Resources.String_Invalid_LogoNumber );
			}

			byte[] targetData = new byte[5];

			int t = 0;
			targetData[t++] = 0x1B;
			targetData[t++] = 0x1C;
			targetData[t++] = (byte)'p';
            targetData[t++] = logoNumber;
			targetData[t++] = 0x30;

			return targetData;
		}

		/// <summary>
		/// Build command Cut paper
		/// </summary>
		/// <param name="cutType">Cut type</param>
		/// <returns>Command to cut paper</returns>
		static public byte[] BuildCutCommand(CutType cutType) {
		    // Returned only for a CutType value outside the listed members.
		    byte[] targetData = new byte[3] {0x1B, 0x64, 0x00};

		    if (cutType == CutType.NoCut) {
		        // NoCut returns an empty array so callers can append it without a branch.
		        return new byte[0];
		    } else if (cutType == CutType.FullCut) {
		        return FullCut;
		    } else if (cutType == CutType.PartialCut) {
		        return PartialCut;
		    } else if (cutType == CutType.FullCutWithFeed) {
		        return FullCutWithFeed;
		    } else if (cutType == CutType.PartialCutWithFeed) {
		        return ParcialCutWithFeed;
		    }

		    return targetData;
		}

		/// <summary>
		/// Available memory switch store commands.
		/// </summary>
		public enum MswCmdType { 
			/// <summary>
			/// Store MSW only
			/// </summary>
			Store, 
			/// <summary>
			/// Store and self print
			/// </summary>
			StoreAndSelfPrint 
		};

		/// <summary>
		/// Build a command store current memory switch parameter to printer
		/// </summary>
		///<param name="type">Store(0) or Selfprint(1)</param>
		public static byte[] BuildMswStoreCommand(MswCmdType type)     
		{
			// The two commands differ in one letter only, T for store with self print, W for store
			// only.
			if (type == MswCmdType.StoreAndSelfPrint) {
				return new byte[] {
				0x1b, 0x1d, 0x23, 0x54, 0x30, 0x30, 0x30, 0x30, 0x30, 0x0a, 0x00
				};
			} else {
				return new byte[] {
				0x1b, 0x1d, 0x23, 0x57, 0x30, 0x30, 0x30, 0x30, 0x30, 0x0a, 0x00
				};
			}
		}



		/// <summary>
		/// Build a command to reset memory switch parameters to print setting and hardware default 
		/// </summary>
		public static byte[] BuildMswRollbackDefaultCommand() 
		{
			// Two commands sent together: the first resets the switches, the second stores the
			// result with W as in BuildMswStoreCommand.
			return new byte [] {
	    	0x1b, 0x1d, 0x23, 0x2a, 0x30, 0x30, 0x30, 0x30, 0x30, 0x0a, 0x00, 
			0x1b, 0x1d, 0x23, 0x57, 0x30, 0x30, 0x30, 0x30, 0x30, 0x0a, 0x00
			};
		}



		/// <summary>
		/// Build a command load MSW from hardware default value
		/// </summary>
		/// <param name="bank">
		/// bank can be from 0x00 to 0x0F
		/// </param>
		public static byte[] BuildMswLoadDefaultOptionCommand(byte bank) 
		{
			byte[] loadcmd = new byte [] {
			0x1b, 0x23, 0x00, 0x3b, 0x30, 0x30, 0x30, 0x30, 0x0a, 0x00, 
			};
	    	// Bank goes in as one hex character; only the low 4 bits are used, so 0x1F reads as
	    	// bank F.
	    	loadcmd[2] = NibbleToChar(bank);
			return loadcmd;
		}
		
		public static byte[] BuildMswLoadCommand(byte bank) 
		{
			byte[] loadcmd = new byte [] {
			0x1b, 0x23, 0x00, 0x3f, 0x30, 0x30, 0x30, 0x30, 0x0a, 0x00, 
			};
			loadcmd[2] = NibbleToChar(bank);
			return loadcmd;
		}

		/// <summary>
		/// Convert a byte data to short word according to its higher or lower bit
		/// </summary>
		/// <returns>a 4 bit bitset data</returns>
		public static ushort AsciiCharToWord(byte data, int shift)
		{
			// shift 1 puts the digit in the highest nibble and 4 in the lowest; e.g. 'A' with
			// shift 2 gives 0x0A00.
			if (shift <= 0 || shift > 4) 
			{
				throw new ArgumentException("Invalid shift number");
			}

			const ushort mask = 255;
			ushort val = (ushort)(data & mask);
			// Accepts only '0'-'9' and uppercase 'A'-'F'; lowercase hex throws.
			if (48 <= val && val <= 57) {
				return (ushort) (((val - 48) << ((4 - shift) * 4)));
			} 

			if (65 <= val && val <= 70) 
			{
				return (ushort) (((val - 65 + 10) << ((4 - shift) * 4)));
			}

			throw new ArgumentException("Invalid byte data");
		}
		/// <summary>
		/// Extract a the data in ascii byte format to printer command
		/// </summary>
		/// <param name="bitset">Word to examine</param>
		/// <param name="position">1 mean first 4 bits ... 4</param>
		public static byte ExtractCharFrom(ushort bitset, int position) 
		{
			// Inverse of AsciiCharToWord: position 1 gives the highest nibble as an uppercase hex
			// character.
			byte val = (byte)((bitset >> ((4 - position) * 4)) & 0x0f);
			if (0 <= val && val <= 9) {
				val += 48;
			}
			else if (10 <= val && val <= 15) 
			{
				val -= 10;
				val += 65;
			}
			return val;
		}
		/// <summary>
		/// Retrive a ascii character from a 4 bit data nibble
		/// </summary>
		public static byte NibbleToChar(byte data) 
		{
			byte val = (byte)(data & 0x0f);
			if (val >= 10) {
				return (byte) ( val - 10 + 65);
			}
			else {
				// For 0..9 the first digit of the decimal string is that digit's ASCII code.
				return (byte) Convert.ToString(val)[0];
			}
		}



		/// <summary>
		/// Build a bit activation command store bit to MSW
		/// </summary>
		public static byte[] BuildMswBitSetCommand(byte bank, ushort positiveBitset) 
		{
			// Bank and the 16-bit mask are sent as five uppercase hex characters, ending with LF
			// and NUL.
			return new byte [] {0x1b, 0x1d, 0x23, 0x2b, NibbleToChar(bank), 
			ExtractCharFrom(positiveBitset, 1), 
			ExtractCharFrom(positiveBitset, 2), 
			ExtractCharFrom(positiveBitset, 3), 
			ExtractCharFrom(positiveBitset, 4), 
			0x0a, 0x00};
		}
		/// <summary>
		/// Build a bit deactivation command store bit to MSW
		/// </summary>
		public static byte[] BuildMswBitResetCommand(byte bank, ushort negativeBitset) 
		{
			return new byte [] {0x1b, 0x1d, 0x23, 0x2d, NibbleToChar(bank), 
			ExtractCharFrom(negativeBitset, 1), 
			ExtractCharFrom(negativeBitset, 2), 
			ExtractCharFrom(negativeBitset, 3), 
			ExtractCharFrom(negativeBitset, 4), 
			0x0a, 0x00};
		}

		/// <summary>
		/// Joins commands into one array in list order; empty arrays add nothing.
		/// </summary>
		public static byte[] Projection(List<byte []> commands ) 
		{
			int total = 0;
			foreach (byte[] buf in commands) 
			{
				total += buf.Length;
			}

			byte[] combine = new byte [total];
			int i = 0;
			foreach (byte[] buf in commands) 
			{
				Array.Copy(buf, 0, combine, i, buf.Length);
				i += buf.Length;
			}
			return combine;
		}
		/// <summary>
		/// Build command to read bit setting status in a bank of a MSW
		/// </summary>
		public static byte[] BuildMswBankDataRegularExpression(byte bank) {
			// Trailing bytes spell a pattern also usable with FindFirstPattern on the printer
			// reply.
			return new byte [] {0x1b, 0x23, NibbleToChar(bank),
			0x5b, 0x5c, 0x3f, 0x7c, 0x2c, 0x5d , 0x2e, 0x2e, 0x2e, 0x2e, 0x0a, 0x00};
		}
		/// <summary>
		/// Build command to read factory default setting
		/// </summary>
		public static byte[] BuildMswBankDefaultDataRegularExpression(byte bank) {
			return new byte [] {0x1b, 0x23, NibbleToChar(bank),
			0x3b, 0x2e, 0x2e, 0x2e, 0x2e, 0x0a, 0x00};
		}


		/// <summary>
		/// Find first Pattern String in a buffer
		/// </summary>
		public static string FindFirstPattern(byte[] data, byte[] pattern, int length) {
			System.Text.ASCIIEncoding ascii = new System.Text.ASCIIEncoding();
			// Only the first length bytes are decoded; bytes above 127 become '?' under ASCII.
			string line = ascii.GetString(data, 0 ,length);
			string regularexp = ascii.GetString(pattern);
			// The pattern is used as a .NET regular expression, so its special characters keep
			// their meaning.
			Regex match = new Regex(regularexp);
			Match s = match.Match(line);
			if (!s.Success) 
			{
				// Empty string means no match; callers cannot tell it apart from an empty match.
				return string.Empty;
			}
			else 
			{
				return s.Value;
			}
		}



		/// <summary>
		/// Builds command to Feed some lines
		/// </summary>
		/// <param name="feedType">Feed type</param>
		/// <returns>Feed Command</returns>
		static public byte[] BuildFeedCommand(FeedType feedType) {
			byte[] targetData = new byte[0];

			if (feedType == FeedType.Line) {
				return new byte[] { 0x0A };
			}

			return targetData;
		}
	}
}
