/*
 * Talks to a logo-storing printer over a port. It opens the port and sends byte commands, then
 * reads replies by polling until a known header and footer show up in the received bytes. From
 * those replies it pulls out stored logo key codes, logo sizes and CRCs. Open must succeed before
 * any query, because QueryPrinterInfo throws PortException while isOpened is false. Subclasses
 * supply the printing, storing and deleting commands. The passOldLogoKeycodeCommand flag carries
 * the choice of key-code list command from one GetAllStoredLogoKeyCode call to the next.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

using Jalmetix.IOConnection;
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Jalmetix.Helpers.Imaging;
using Jalmetix.PrinterUtility.LogoStoreFn2.Properties;
using Jalmetix.Helpers.CommandBuilders;

namespace Jalmetix.PrinterUtility.LogoStoreFn2 {
    /// <summary>
    /// Abstract base holding the port, the connection settings and the open flag shared by the
    /// concrete printer types; queries here all funnel through QueryPrinterInfo.
    /// </summary>
    internal abstract class Printer {
        // ===================== <Constant Values> ==============================
        private const int CrcLength = 4;

        // ================== </Constant Values> =================================
        internal enum PRINTER_CAPACITY_TYPE {
            TOTAL, // 搭載全容量
            UNUSED // 空き容量
        }

        /// <summary>
        /// Null until Open assigns it; Close releases it but leaves the reference in place, so
        /// isOpened, not a null check, tells whether it is usable.
        /// </summary>
        protected IPort port;
        protected IPrinterConnection printerConnection;
        protected ILogoStoreView view;

        //USBPRN以外の場合はfalse
        public bool passOldLogoKeycodeCommand;
        /// <summary>
        /// Mirrors the last EndCheckedBlock return value so callers can read it afterwards.
        /// </summary>
        public bool result_EndCheck;

        /// <summary>
        /// True only after a successful Open; cleared by Close and by a PortException in
        /// BeginCheckedBlock or EndCheckedBlock.
        /// </summary>
        protected bool isOpened;
        /// <summary>
        /// Last status returned by the port's checked-block calls; only its Offline flag is read
        /// here.
        /// </summary>
        JalmetixPrinterStatus printerStatus;

        internal bool IsOpened {
            get { return this.isOpened; }
        }


        #region "抽象メソッド"

        internal abstract bool PrintBitmap( IBitmap bitmap );
        internal abstract bool PrintLogo( string keycode );
        internal abstract bool DeleteLogo( string KeyCode );
        internal abstract bool DeleteLogo( System.Collections.Generic.ICollection<string> keycodes );
        internal abstract bool DeleteAllLogo();
        /// <summary>
        /// プリンタの保存可能ロゴ数を取得
        /// </summary>
        /// <returns>保存可能ロゴ数。取得失敗の場合は null。</returns>
        internal abstract int? GetPrinterCapacity( PRINTER_CAPACITY_TYPE capacityType );
        internal abstract bool StoreLogo( string keyCode, ILogo logo, string title );

        #endregion


        #region "非仮想メソッド"

        /// <summary>
        /// Does not open anything; port stays null and isOpened false until Open is called.
        /// </summary>
        protected Printer( IPrinterConnection printerConnection, ILogoStoreView view ) {
            this.printerConnection = printerConnection;
            this.view = view;
            this.isOpened = false;
        }

        /// <summary>
        /// Sends one fixed command through printerConnection rather than through the port opened by
        /// Open, and does not check isOpened.
        /// </summary>
        internal bool PrintAllLogo() {
            byte[] command = new byte[] { 0x1B, 0x1E, 0x4C, 0x00 };
            return this.printerConnection.SendDataToPrinter( this.view.View, new byte[][] { command }, new int[2], 5000, 30 * 1000, ProgressBarStyle.Continuous, Resources.String_ProgressBarTitle_PrintingLogo, true );
        }
        
        /// <summary>
        /// Sends request, then appends every read chunk to storeData and re-runs DoPatternMatch
        /// over all received bytes after each chunk. It stops at the first header followed by a
        /// footer and returns that slice. It throws PortException when not opened and
        /// TimeoutException when the read limits below run out.
        /// </summary>
        protected byte[] QueryPrinterInfo( byte[] request, byte[] header, int skipLength, byte[] footer, bool containHeaderAndFooter ) {
            Stopwatch sw = null;
            try {
                if( !this.isOpened )
                    throw new PortException( "Open() Failure." );

                // When packing applies, the request is wrapped by DocPackage.MakeDocPack on the
                // first send and on every resend.
                bool canPack = PrinterEmulationEnumMapper.CanPack( this.printerConnection.PrinterEmulation );
                this.SendAllData( request, canPack );

                List<byte> storeData = new List<byte>();

                int headerPos = -1;
                int footerPos = -1;

                uint resultReadLength = 0;
                byte[] result = new byte[1024];

                uint readSize;
                // USBPrn and Net are read one byte per call; other interfaces read up to the full
                // 1024-byte buffer.
                if( this.printerConnection.InterfaceType == InterfaceType.USBPrn || this.printerConnection.InterfaceType == InterfaceType.Net ) {
                    readSize = 1;
                } else {
                    readSize = (uint) result.Length;
                }

                uint recCount = 0;
                sw = Stopwatch.StartNew();

                bool reSendFlag = false;

                for( ; ; ) {
                    if( reSendFlag ) {
                        this.SendAllData( request, canPack );
                        reSendFlag = false;
                    }

                    // Only on USB is a read PortException retried: wait 100 ms, resend the whole
                    // request, and give up with TimeoutException after 20 s. On other interfaces
                    // the exception propagates to the caller.
                    if( this.printerConnection.InterfaceType == InterfaceType.USB ) {
                        try {
                            resultReadLength = this.port.ReadPort( ref result, 0, readSize );
                        } catch( PortException ) {
                            if( sw.ElapsedMilliseconds > 20 * 1000 ) {
                                sw.Stop();
                                throw new TimeoutException();
                            }
                            System.Threading.Thread.Sleep( 100 );
                            reSendFlag = true;
                            continue;
                        }
                    } else {
                        resultReadLength = this.port.ReadPort( ref result, 0, readSize );
                    }
                    // Empty reads on USBPrn and Net are bounded by 20 s of elapsed time. On other
                    // interfaces they are counted instead, and the 201st throws. recCount is never
                    // reset, so the count covers the whole query rather than consecutive empties.
                    if( resultReadLength == 0 ) {
                        System.Threading.Thread.Sleep( 100 );

                        if( this.printerConnection.InterfaceType == InterfaceType.USBPrn || this.printerConnection.InterfaceType == InterfaceType.Net ) {
                            if( sw.ElapsedMilliseconds >= 20 * 1000 ) {
                                sw.Stop();
                                throw new TimeoutException();
                            } else {
                                continue;
                            }
                        } else {
                            if( ( ++recCount ) > 200 ) {
                                sw.Stop();
                                throw new TimeoutException();
                            } else {
                                continue;
                            }
                        }
                    }

                    // Copies the buffer and trims it to the bytes actually read, so a 3-byte read
                    // appends exactly 3 bytes and stale buffer contents never reach storeData.
                    byte[] resultArray = new byte[1024];
                    Array.Copy( result, resultArray, 1024 );
                    Array.Resize( ref resultArray, ( int )resultReadLength );
                    storeData.AddRange( resultArray );

                    //Pattern Matching
                    List<byte> headerList = new List<byte>( header );
                    List<byte> footerList = new List<byte>( footer );
                    // Matching rescans all of storeData from the start each pass, so a header or
                    // footer split across two reads is still found.
                    if( DoPatternMatch( storeData, headerList, skipLength, footerList, out headerPos, out footerPos ) ) {
                        break;
                    }
                }

                sw.Stop();

                byte[] querydata;
                // With header at 0 (7 bytes) and footer at 12 (2 bytes), the included form takes
                // 14 bytes (0..13). The stripped form takes bytes 7..11. The skipLength bytes
                // after the header stay in the stripped result, because the skip only moves where
                // the footer search starts.
                if( containHeaderAndFooter ) {
                    //ヘッダからフッタまで
                    querydata = storeData.GetRange( headerPos, footerPos + footer.Length - headerPos ).ToArray();
                } else {
                    //ヘッダからフッタまで（ヘッダとフッタを除去）
                    int startHeaderPos = headerPos + header.Length;
                    int endFooterPos = footerPos;
                    int getLength = endFooterPos - startHeaderPos;
                    querydata = storeData.GetRange( startHeaderPos, getLength ).ToArray();
                }

                return querydata;
            } finally {
                // =====<OnError>
                if( sw != null && sw.IsRunning ) {
                    sw.Stop();
                }
                // =====</OnError>
            }
        }


        // <summary>プリンタに記録されている全てのロゴキーコードを配列取得する。</summary>
        // <returns>ロゴキーコードの配列。<see cref="length"/>が0の場合記録されているロゴキーコードがないことを示す。</returns>
        internal string[] GetAllStoredLogoKeyCode() {

            // At most two attempts. The first uses the ESC GS ) L m=50 list command; a timeout moves
            // on to the GS 8 L command on the second pass. Once passOldLogoKeycodeCommand is true,
            // the first pass already uses GS 8 L and there is no second try.
            for( uint issueTimes = 0; issueTimes < 2; ++issueTimes ) {
                // A PortException ends the method with null at once, while a TimeoutException
                // falls through to the next pass.
                try {
                    byte[] command = new byte[] { 0x1B, 0x1D, 0x29, 0x4C, 0x03, 0x00, 0x32, 0x00, 0x00 };//<GS>)L <pL> <pH> m=50 d=0 d=0	マルチードキー保存一覧を取得
                    byte[] header = new byte[] { 0x1B, 0x1D, 0x29, 0x4C, 0x03, 0x00, 0x32 };
                    byte[] footer = new byte[] { 0x0A, 0x00 };

                    byte[] command1 = new byte[] { 0x1D, 0x38, 0x4C, 0x04, 0x00, 0x00, 0x00, 0x30, 0x40, 0x4B, 0x43 };//GS 8 L pL pH m d1...dk 40H 4BH 43H
                    byte[] header1 = new byte[] { 0x37, 0x72 };
                    byte[] footer1 = new byte[1];

                    //S-Print系のみ
                    if( printerConnection.PrinterEmulation == PrinterEmulation.S2 && this.printerConnection.InterfaceType == InterfaceType.USBPrn && this.printerConnection.PortName.StartsWith( "USBPRN:" ) ) {
                        byte[] command2 = new byte[] { 0x1B, 0x1E, 0x61, 0x00 };
                        this.port.WritePort( command2, 0, ( uint )command2.Length );
                    }

                    // Bumping the counter makes this the only pass, because the loop condition
                    // fails after it.
                    if( passOldLogoKeycodeCommand ) {
                        ++issueTimes;
                    }

                    byte[] result;
                    // The GS 8 L form uses header1 and a one-byte zero footer with no skip. The
                    // first form skips 2 bytes after its header before looking for the footer, so
                    // those 2 bytes stay at the front of result.
                    if( issueTimes != 0 ) {
                        passOldLogoKeycodeCommand = true;
                        result = this.QueryPrinterInfo( command1, header1, 0, footer1, false );
                    } else {
                        passOldLogoKeycodeCommand = false;
                        result = this.QueryPrinterInfo( command, header, 2, footer, false );
                    }

                    //S-Print系のみ
                    if( printerConnection.PrinterEmulation == PrinterEmulation.S2 && this.printerConnection.InterfaceType == InterfaceType.USBPrn && this.printerConnection.PortName.StartsWith( "USBPRN:" ) ) {
                        byte[] command2 = new byte[] { 0x1B, 0x1E, 0x61, 0x03 };
                        this.port.WritePort( command2, 0, ( uint )command2.Length );
                    }

                    List<string> resultList = new List<string>();
                    // Each byte pair becomes a two-character key code. The first form starts at
                    // index 2, so a 6-byte result gives codes from bytes 2-3 and 4-5. The GS 8 L
                    // form starts at index 1, so a 5-byte result gives codes from bytes 1-2 and
                    // 3-4.
                    if( passOldLogoKeycodeCommand == false ) {
                        for( int i = 2; i < result.Length; i = i + 2 ) {
                            string s = new string( new char[] { ( char )result[i], ( char )result[i + 1] } );
                            resultList.Add( s );
                        }
                    } else {
                        for( int i = 1; i < result.Length; i = i + 2 ) {
                            string s = new string( new char[] { ( char )result[i], ( char )result[i + 1] } );
                            resultList.Add( s );
                        }
                    }

                    // An empty array means the reply held no key codes, while null means the query
                    // failed.
                    return resultList.ToArray();
                } catch( PortException ) {
                    return null;
                } catch( TimeoutException ) {
                    continue;
                }
            }
            // Reached only after both passes timed out, when the paired after-query command was
            // skipped by the exception. It is written here, and a failure is ignored before
            // returning null.
            try {
                if( printerConnection.PrinterEmulation == PrinterEmulation.S2 && this.printerConnection.InterfaceType == InterfaceType.USBPrn && this.printerConnection.PortName.StartsWith( "USBPRN:" ) ) {
                    byte[] command2 = new byte[] { 0x1B, 0x1E, 0x61, 0x03 };
                    this.port.WritePort( command2, 0, ( uint )command2.Length );
                }
            } catch( PortException ) {
            }
            return null;
        }

        /// <summary>
        /// 記録されているロゴｓ一つのバイトサイズを取得する。
        /// </summary>
        /// <param name="keyCode"></param>
        /// <returns></returns>
        internal int GetLogoSize( string keyCode ) {
            // Key code characters are cast to bytes 7 and 8, so keyCode needs at least two
            // characters.
            byte[] command = new byte[] { 0x1B, 0x1D, 0x29, 0x4C, 0x03, 0x00, 0x31, 0x00, 0x00 };//　記録されているロゴのバイトサイズを取得
            command[7] = ( byte )keyCode[0];
            command[8] = ( byte )keyCode[1];

            byte[] header = new byte[] { 0x1B, 0x1D, 0x29, 0x4C, 0x03, 0x00, 0x31 };
            byte[] footer = new byte[] { 0x0A, 0x00 };
            byte[] result;
            // Without an open port QueryPrinterInfo throws PortException, so a closed printer also
            // gives -1.
            try {
                result = this.QueryPrinterInfo( command, header, 0, footer, false );
            } catch( PortException ) {
                return -1;
            } catch( TimeoutException ) {
                return -1;
            }

            string s1 = string.Empty;
            // Bytes from index 2 onward are read as decimal text. For example, a result whose
            // bytes after the first two are '1','2','0' parses to 120; anything non-numeric gives
            // -1.
            for( int i = 2; i < result.Length; i++ ) {
                s1 += ( char )result[i];
            }
            int size = 0;
            bool b = int.TryParse( s1, out size );
            if( !b )
                return -1;
            else
                return size;
        }

        /// <summary>
        /// Returns the stored logo's CRC as a four-character string. Not opened, a port or timeout
        /// failure, or a reply of the wrong length all yield an empty string.
        /// </summary>
        internal string GetCRC( string keyCode ) {
            try {
                if( !this.isOpened )
                    return string.Empty;

                byte[] command = new byte[] { 0x1B, 0x1D, 0x29, 0x4C, 0x03, 0x00, 0x30, 0x00, 0x00 };//記録されているロゴのCRCを取得
                command[7] = ( byte )keyCode[0];
                command[8] = ( byte )keyCode[1];

                // The header echoes the key code, so only a reply for the requested logo matches.
                byte[] header = new byte[] { 0x1B, 0x1D, 0x29, 0x4C, 0x03, 0x00, 0x30, 0x00, 0x00 }; //記録されているロゴのCRCを取得
                header[7] = ( byte )keyCode[0];
                header[8] = ( byte )keyCode[1];
                byte[] footer = new byte[] { 0x0A, 0x00 };
                byte[] result = this.QueryPrinterInfo( command, header, 0, footer, false );

                if( result.Length != CrcLength )
                    return string.Empty;

                char[] buffer = new char[]{ ( char )result[0], ( char )result[1], ( char )result[2], ( char )result[3]
                };
                return new string( buffer );
            } catch( PortException ) {
                return string.Empty;
            } catch( TimeoutException ) {
                return string.Empty;
            }
        }

        /// <summary>
        /// Finds the first header occurrence, then the first footer starting skipLength bytes past
        /// the header's end. With a 7-byte header at 0 and skipLength 2, the footer search starts
        /// at index 9. Both positions are -1 unless the method returns true, since headerPos is
        /// reset when no footer follows.
        /// </summary>
        protected bool DoPatternMatch( List<byte> targetData, List<byte> header, int skipLength, List<byte> footer, out int headerPos, out int footerPos ) {
            headerPos = -1;
            footerPos = -1;

            if( targetData == null || header == null || footer == null )
                return false;
            // Empty inputs, or data shorter than the header or footer, can never match, so the
            // scans are skipped.
            if( targetData.Count == 0 || header.Count == 0 || footer.Count == 0 )
                return false;
            if( targetData.Count < header.Count || targetData.Count < footer.Count )
                return false;

            for( int i = 0; i < targetData.Count - header.Count + 1; ++i ) {
                List<byte> compareArray = targetData.GetRange( i, header.Count );
                if( CompareList( compareArray, header ) == true ) {
                    headerPos = i;
                    break;
                }
            }
            if( headerPos == -1 )
                return false;

            // If the start index is already past the last possible footer position, the loop never
            // runs and the match fails.
            for( int i = headerPos + header.Count + skipLength; i < targetData.Count - footer.Count + 1; ++i ) {
                List<byte> compareArray = targetData.GetRange( i, footer.Count );
                if( CompareList( compareArray, footer ) == true ) {
                    footerPos = i;
                    break;
                }
            }
            if( footerPos == -1 ) {
                headerPos = -1;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Element-by-element byte equality; null or differing counts are false.
        /// </summary>
        private bool CompareList( List<byte> obj1, List<byte> obj2 ) {
            if( obj1 == null )
                return false;
            if( obj2 == null )
                return false;

            if( obj1.Count != obj2.Count )
                return false;

            bool isMatch = true;
            for( int i = 0; i < obj1.Count; i++ ) {
                if( obj1[i] != obj2[i] ) {
                    isMatch = false;
                    break;
                }
            }

            return isMatch;
        }

        /// <summary>
        /// Calling it twice without Close throws; a failed open leaves isOpened false and returns
        /// false rather than throwing for PortException.
        /// </summary>
        internal bool Open() {
            if( this.isOpened )
                throw new InvalidOperationException( "Port is already opened." );
            try {
                this.port = Jalmetix.IOConnection.Factory.I.GetPort( this.printerConnection.PortName, this.printerConnection.PortSettings, 5000 );
                if( this.port == null ) {
                    this.isOpened = false;
                    return false;
                }

                // Port release when pulled out.
                if( this.port.GetOnlineStatus() == false ) {
                    Jalmetix.IOConnection.Factory.I.ReleasePort( port );
                    this.isOpened = false;
                    return false;
                }
            } catch( PortException ) {
                this.isOpened = false;
                return false;
            }
            this.isOpened = true;
            return true;
        }

        /// <summary>
        /// The flag is cleared first, so the object reads as closed even if the release throws;
        /// PortException from the release is swallowed.
        /// </summary>
        internal void Close() {
            this.isOpened = false;
            if( this.port == null )
                return;

            try {
                Jalmetix.IOConnection.Factory.I.ReleasePort( this.port );
            } catch( PortException ) {
            }
        }

        /// <returns>チェック中に障害等エラーが発生した場合は、falseを返す。</returns>
        internal bool BeginCheckedBlock() {
            // Uses this.port directly, so Open must have assigned it. Offline returns false but
            // leaves isOpened set, while a PortException also marks the printer closed.
            try {
                this.printerStatus = this.port.BeginCheckedBlock();
                if( this.printerStatus.Offline )
                    return false;
            } catch( PortException ) {
                this.isOpened = false;
                return false;
            }
            return true;
        }

        /// <returns>チェック中に障害等エラーが発生した場合は、false。</returns>
        internal bool EndCheckedBlock() {
            // Same handling as BeginCheckedBlock, with the outcome also stored in result_EndCheck.
            try {
                this.printerStatus = this.port.EndCheckedBlock();
                if( this.printerStatus.Offline ) {
                    this.result_EndCheck = false;
                    return false;
                }
            } catch( PortException ) {
                this.isOpened = false;
                this.result_EndCheck = false;
                return false;
            }

            this.result_EndCheck = true;
            return true;
        }

        /// <summary>
        /// Writes until every byte has gone out, advancing the offset by each write's count. For
        /// example, 10 bytes written as 4 then 6 take two calls, and a write of zero bytes throws
        /// PortException.
        /// </summary>
        protected void SendAllData( byte[] data, bool canPack ) {
            if( this.port == null ) {
                throw new InvalidOperationException();
            }
            byte[] sendData = ( canPack ) ? DocPackage.MakeDocPack( data ) : data;
            uint total = 0;
            while( total < sendData.Length ) {
                uint result = this.port.WritePort( sendData, total, ( uint )sendData.Length - total );
                if( result == 0 ) {
                    throw new PortException( "WritePort Failure." );
                }
                total += result;
            }
        }

        #endregion

    }
}
