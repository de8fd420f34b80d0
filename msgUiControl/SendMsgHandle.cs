/*
 * Wraps a send component from an unmanaged DLL. The constructor creates the native instance, reads
 * five function pointers from the table that instance points to, and binds each pointer to a
 * delegate. The public SendMessage then uses these delegates in a fixed order: it initialises the
 * connection with the configured IP address and port, and sends the UTF-8 message with the retry
 * and timeout settings. If the native side reports a reply length above zero, it copies the reply
 * into a pinned managed buffer and decodes it. Every native call passes the shared instance handle
 * as its first argument, matching the ThisCall convention of the delegates, and Dispose hands that
 * same handle to the native release function.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using cmnUiBases.Model;

namespace msgUiControl
{
    /// <summary>
    /// 送信ハンドラクラス
    /// </summary>
    public class SendMsgHandle
    {
        /// <summary>
        /// 関数数
        /// </summary>
        readonly int funcCnt = 5;

        /// <summary>
        /// ハンドラ
        /// </summary>
        IntPtr handle = IntPtr.Zero;

        #region "外部公開関数(メンバ)"

        /// <summary>
        /// 送信管理部のインスタンスの参照を入手
        /// </summary>
        /// <returns>送信管理部のインスタンスの参照を取得(IntPtr)</returns>
        [DllImport( "unitCmnSendMsgUnmng.dll", EntryPoint = "CreateInstance", CallingConvention = CallingConvention.Cdecl )]
        static extern IntPtr SendMsgCreateInstance();

        /// <summary>
        /// 送信管理部の初期化
        /// </summary>
        /// <param name="pIpAdr">IPアドレス(IPアドレス)</param>
        /// <param name="iPortNo">ポート番号(ポート番号)</param>
        /// <returns>結果(bool)</returns>
        bool SendMsgInit( string pIpAdr, int iPortNo )
        {
            // If the delegate is null, the null-conditional gives null and the method returns
            // false instead of throwing; the other private wrappers use the same pattern.
            bool? result = _sendMsgInit?.Invoke( handle, pIpAdr, iPortNo );
            return result != null && result.Value;
        }

        /// <summary>
        /// 送信メッセージ送信
        /// </summary>
        /// <param name="pSendByte">送信データ(文字列バイト配列)(送信データ)</param>
        /// <param name="SendSize">送信データ長(送信データ長)</param>
        /// <param name="iRetry">干渉検査戦のリトライ数(干渉検査戦のリトライ数)</param>
        /// <param name="iTimeOut">干渉検査戦へのタイムアウト時間[ms](タイムアウト時間)</param>
        /// <param name="recSize">干渉検査戦の応答データ長(応答メッセージlength)(干渉検査戦からの回答なし0)</param>
        /// <returns>結果(bool)(状態)</returns>
        bool SendMessage( byte[] pSendByte, ulong SendSize, int iRetry, int iTimeOut, out ulong recSize )
        {
            // Starts at 0 so recSize reads 0 when the delegate is null and the native call never
            // runs.
            ulong resultSize = 0;
            // The native side writes the reply length through the out parameter, and the public
            // SendMessage treats zero as "no reply".
            bool? result = _sendMessage?.Invoke( handle, pSendByte, SendSize, iRetry, iTimeOut, out resultSize );
            recSize = resultSize;
            return result != null && result.Value;
        }

        /// <summary>
        /// 暗号化した送信メッセージ送信
        /// </summary>
        /// <param name="pSendByte">送信データ(文字列バイト配列)(送信データ)</param>
        /// <param name="SendSize">送信データ長(送信データ長)</param>
        /// <param name="iRetry">干渉検査戦のリトライ数(干渉検査戦のリトライ数)</param>
        /// <param name="iTimeOut">干渉検査戦へのタイムアウト時間[ms](タイムアウト時間)</param>
        /// <param name="encryption">暗号化フラグ(trueは暗号化，falseは暗号化部）</param>
        /// <param name="recSize">干渉検査戦の応答データ長(応答メッセージlength)(干渉検査戦からの回答なし0)</param>
        /// <returns>結果(bool)(状態)</returns>
        bool SendMsgEncryption( byte[] pSendByte, ulong SendSize, int iRetry, int iTimeOut, bool encryption, out ulong recSize )
        {
            ulong resultSize = 0;
            // Works like SendMessage, but also passes the flag to the native side; the public
            // SendMessage in this class does not call this method.
            bool? result = _sendMsgEncryption?.Invoke( handle, pSendByte, SendSize, iRetry, iTimeOut, encryption, out resultSize );
            recSize = resultSize;
            return result != null && result.Value;
        }

        /// <summary>
        /// 応答メッセージのコピー
        /// </summary>
        /// <param name="pRecMsg">応答メッセージ(応答メッセージ)</param>
        /// <param name="recSize">応答メッセージlength(応答メッセージ長)</param>
        /// <returns>結果(bool)</returns>
        bool CopyReceiveMsg( IntPtr pRecMsg, ulong recSize )
        {
            // The native side gets only a raw address and a size, so the caller must supply at
            // least recSize bytes that cannot move during the call.
            bool? result = _copyReceiveMsg?.Invoke( handle, pRecMsg, recSize );
            return result != null && result.Value;
        }

        /// <summary>
        /// WebAPIからのメッセージ送信
        /// </summary>
        /// <param name="startInfo">スタートアップ情報</param>
        /// <param name="sendMsg">送信メッセージ</param>
        /// <returns>受信メッセージ</returns>
        public string SendMessage( StartInfoModel startInfo, string sendMsg )
        {
            // 接続先IPアドレス
            string ipAdr = startInfo.UnitCtrl.IpAddress;
            // 接続先ポート番号
            int port = startInfo.UnitCtrl.PortNo;
            // 送信リトライ回数
            int iRetry = startInfo.UiConfig.MsgSettings.RetryCnt;
            // 送信タイムアウト時間
            int iTimeOut = startInfo.UiConfig.MsgSettings.TimeOut;
            // 送信データ
            ulong sendDataSize = Convert.ToUInt64( new UTF8Encoding().GetByteCount( sendMsg ) );
            // Stays empty unless initialisation and sending succeed and a reply length above zero
            // comes back.
            string recMsg = string.Empty;
            // UTF8Encoding(false) adds no byte-order mark and GetBytes emits none, so the array
            // length equals sendDataSize; for example, "送信" gives 6 bytes for both values.
            Encoding utf8Encoding = new UTF8Encoding( false );

            // DLLから戻ってくる受信データのサイズ
            ulong recSize;
            // 通信処理初期化(IP Adrとポート番号)
            if( SendMsgInit( ipAdr, port ) )
            {
                // 文字列を送信(送信データ，送信データ量，リトライ回数，タイムアウト,受信データサイズ格納)
                if( SendMessage( utf8Encoding.GetBytes( sendMsg ), sendDataSize, iRetry, iTimeOut, out recSize ) )
                {
                    // A reply length of zero means no answer came back, so the method skips the
                    // copy and returns the empty string.
                    if( recSize > 0 )
                    {
                        // 上記の受信データを格納できるサイズで宣言
                        byte[] recBuffer = new byte[recSize];

                        // 配列を固定
                        GCHandle pinnedHandle = GCHandle.Alloc( recBuffer, GCHandleType.Pinned );
                        // ポインター型を取得
                        IntPtr ptr = pinnedHandle.AddrOfPinnedObject();

                        // 受信メッセージをコピーする
                        _ = CopyReceiveMsg( ptr, recSize );

                        // 配列固定を解除
                        pinnedHandle.Free();

                        // Decodes the whole buffer as UTF-8, so the string covers exactly recSize
                        // bytes; for example, a 6-byte reply "応答" gives two characters.
                        recMsg = Encoding.UTF8.GetString( recBuffer );
                    }
                }
            }
            // The return is an empty string in three cases: initialisation fails, sending fails,
            // or the reply length is zero. The return value alone does not tell these cases apart.
            return recMsg;
        }

        #endregion

        #region "private用デリゲート宣言(メンバ)"

        /// <summary>
        /// 送信管理部の初期化_delegate
        /// </summary>
        /// <param name="pIpAdr">IPアドレス</param>
        /// <param name="iPortNo">ポート番号</param>
        /// <returns>結果</returns>
        [UnmanagedFunctionPointer( CallingConvention.ThisCall )]
        delegate bool _SendMsgInit( IntPtr handle, [MarshalAs( UnmanagedType.LPStr )] string pIpAdr, int iPortNo );

        /// <summary>
        /// メッセージ送信_delegate
        /// </summary>
        /// <param name="pSendByte">送信データ(文字列バイト配列)(送信データ)</param>
        /// <param name="SendSize">送信データ長(送信データ長)</param>
        /// <param name="iRetry">干渉検査戦のリトライ数(干渉検査戦のリトライ数)</param>
        /// <param name="iTimeOut">干渉検査戦へのタイムアウト時間[ms](タイムアウト時間)</param>
        /// <param name="RecSize">干渉検査戦の応答データ長(応答メッセージlength)(干渉検査戦からの回答なし0)</param>
        /// <returns>結果</returns>
        [UnmanagedFunctionPointer( CallingConvention.ThisCall )]
        delegate bool _SendMessage( IntPtr handle, byte[] pSendByte, ulong SendSize, int iRetry, int iTimeOut, out ulong RecSize );

        /// <summary>
        /// 暗号化したメッセージ送信_delegate
        /// </summary>
        /// <param name="pSendByte">送信データ(文字列バイト配列)(送信データ)</param>
        /// <param name="SendSize">送信データ長(送信データ長)</param>
        /// <param name="iRetry">干渉検査戦のリトライ数(干渉検査戦のリトライ数)</param>
        /// <param name="iTimeOut">干渉検査戦へのタイムアウト時間[ms](タイムアウト時間)</param>
        /// <param name="encryption">暗号化フラグ(trueは暗号化，falseは暗号化部)</param>
        /// <param name="RecSize">干渉検査戦の応答データ長(応答メッセージlength)(干渉検査戦からの回答なし0)</param>
        /// <returns>結果</returns>
        [UnmanagedFunctionPointer( CallingConvention.ThisCall )]
        delegate bool _SendMsgEncryption( IntPtr handle, byte[] pSendByte, ulong SendSize, int iRetry, int iTimeOut, bool encryption, out ulong RecSize );

        /// <summary>
        /// 応答メッセージのコピー_delegate
        /// </summary>
        /// <param name="pRecMsg">応答メッセージ</param>
        /// <param name="resSize">応答メッセージlength</param>
        /// <returns>結果</returns>
        [UnmanagedFunctionPointer( CallingConvention.ThisCall )]
        delegate bool _CopyReceiveMsg( IntPtr handle, IntPtr pRecMsg, ulong resSize );

        /// <summary>
        /// 解放用デリゲート
        /// </summary>
        [UnmanagedFunctionPointer( CallingConvention.ThisCall )]
        delegate void _SendMsgDispose( IntPtr handle );

        #endregion

        #region "private用デリゲートメンバー(メンバ)"

        /// <summary>
        /// Bound once in the constructor; the table index each delegate is read from decides which
        /// native function it calls.
        /// </summary>
        _SendMsgInit _sendMsgInit;
        _SendMessage _sendMessage;
        _SendMsgEncryption _sendMsgEncryption;
        _CopyReceiveMsg _copyReceiveMsg;
        _SendMsgDispose _sendMsgDispose;

        #endregion

        /// <summary>
        /// 送信ハンドラクラスコンストラクタ
        /// </summary>
        public SendMsgHandle()
        {
            // The returned pointer is the native instance, and every delegate below receives it as
            // its this-argument.
            handle = SendMsgCreateInstance();
            // funcCnt is 5, one slot for each delegate bound below.
            var funcAdr = new IntPtr[funcCnt];

            // Treats the first pointer-sized value in the native instance as the address of its
            // function table, and copies five consecutive entries from there into funcAdr.
            Marshal.Copy(
                Marshal.ReadIntPtr( handle, 0 ),
                funcAdr, 0, funcAdr.Length );


            // The table order is 0 init, 1 send, 2 encrypted send, 3 reply copy, 4 release.
            // Changing an index binds a delegate to a different native function with a possibly
            // different signature.
            _sendMsgInit = Marshal.GetDelegateForFunctionPointer<_SendMsgInit>( funcAdr[0] );
            _sendMessage = Marshal.GetDelegateForFunctionPointer<_SendMessage>( funcAdr[1] );
            _sendMsgEncryption = Marshal.GetDelegateForFunctionPointer<_SendMsgEncryption>( funcAdr[2] );
            _copyReceiveMsg = Marshal.GetDelegateForFunctionPointer<_CopyReceiveMsg>( funcAdr[3] );
            _sendMsgDispose = Marshal.GetDelegateForFunctionPointer<_SendMsgDispose>( funcAdr[4] );

        }

        /// <summary>
        /// 送信ハンドラクラス解放処理
        /// </summary>
        public void Dispose()
        {
            // The release runs only when the constructor has bound the release delegate.
            if( _sendMsgDispose != null )
            {
                // Passes the instance handle created in the constructor, so the native side
                // releases that same instance.
                _sendMsgDispose( handle );
            }
        }
    }
}
