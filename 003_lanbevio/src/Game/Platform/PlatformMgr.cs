/*
 * Picks and starts the platform SDK for a platform table row, then exposes it as curSDK, which the
 * SDKs and SDKCallBack read. Init looks up the row and chooses an implementation from plat_type
 * and id. It then runs the caller's callback, followed by SdkInit and SdkLogin, in that order. A
 * missing row or an unmatched type only logs an error, and in that case the callback does not run.
 */
namespace Game.Platform
{
    using System;
    using System.Runtime.CompilerServices;

    public class PlatformMgr : Singleton<PlatformMgr>
    {
        private IPlatformSDK platformSdk;

        public void Init(int plat_id, Action callBack)
        {
            Platform_TableItem item = TableMgr.singleton.platform[plat_id];
            if (item == null)
            {
                MyLog.LogError("init Platform Error! not find platform {0}", plat_id);
            }
            else
            {
                // plat_type 0 is the desktop guest SDK; 3 sets none; any other type chooses by row
                // id: 1 Welnodor, 3 WeChat (eGamePlatform).
                switch (item.plat_type)
                {
                    case 0:
                        this.platformSdk = new PlatPC_DE();
                        break;

                    case 3:
                        break;

                    default:
                        switch (item.id)
                        {
                            case (int)eGamePlatform.QIHU360:
                                this.platformSdk = new PlatWelnodorAndroid();
                                break;

                            case (int)eGamePlatform.WEIXIN:
                                this.platformSdk = new PlatWeChatAndroid();
                                break;
                        }
                        break;
                }
                // With no SDK for the row, it only logs an error, as for a missing row.
                if (this.platformSdk == null)
                {
                    MyLog.LogError("init Platform Error! no sdk for platform {0}", plat_id);
                    return;
                }
                // The callback runs before SdkInit, so it sees curSDK already set but not yet
                // initialized or logged in. Login completes later through LoginCallBack.
                callBack();
                this.platformSdk.SdkInit(item);
                this.platformSdk.SdkLogin();
            }
        }

        public IPlatformSDK curSDK
        {
            get
            {
                return this.platformSdk;
            }
        }
    }
}
