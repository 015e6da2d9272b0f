/*
 * Shows a message box built either from a Msgbox table row or from a custom title and text, with
 * or without a cancel button. Create packs its arguments into a Param and opens the MessageBox
 * view through UIMgr, and CreateImp passes the value it receives on to Show. onOk and onCancel
 * each fire at most once. If the box is destroyed without either button having been pressed,
 * DestroyImp raises onCancel as a fallback.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game.UI
{
    public class MessageBox : View
    {
        /// <summary>
        /// Carries the arguments for Show; a message id of 0 selects the custom title and text
        /// instead of a table row.
        /// </summary>
        public class Param
        {
            public int mMsgID;
            public string mCustomTitle;
            public string mCustomContext;
            public bool mHasCancel;
            public bool btnPosType = true;

            public object[] mTitleParams = ArrayPool<object>.zero;
            public object[] mContextParams = ArrayPool<object>.zero;

            public Param(int msg_id)
            {
                mMsgID = msg_id;
            }

            public void SetTitleParams(params object[] _params)
            {
                mTitleParams = _params;
            }

            public void SetContextParams(params object[] _params)
            {
                mContextParams = _params;
            }
        }

        [SerializeField]
        Text mTitle;
        [SerializeField]
        Text mMsg;
        [SerializeField]
        Text mCancelText;
        [SerializeField]
        Text mOKText1;
        [SerializeField]
        Text mOKText2;
        [SerializeField]
        Transform hasCancelTrans;
        [SerializeField]
        Transform noHasCancelTrans;
        public event DelegateT onOk;
        public event DelegateT onCancel;
        /// <summary>
        /// Unlike a fresh Param, the parameter arrays here are taken as given, so passing null
        /// shows the table text unformatted.
        /// </summary>
        public static MessageBox Create(int msg_id, string title, string context, object[] titleParams, object[] contextParams, bool hasCancel = false)
        {
            Param param = new Param(msg_id);
            param.mCustomTitle = title;
            param.mCustomContext = context;
            param.mHasCancel = hasCancel;
            param.mTitleParams = titleParams;
            param.mContextParams = contextParams;

            return Singleton<UIMgr>.singleton.Open("MessageBox", param) as MessageBox;
        }

        protected override void CreateImp(object val)
        {
            Show(val as Param);
        }

        /// <summary>
        /// hasButtonEvent tells whether a button already handled the close; if none did, onCancel
        /// is raised here, so closing the box any other way counts as a cancel.
        /// </summary>
        protected override void DestroyImp()
        {
            base.DestroyImp();
            if (!hasButtonEvent)
            {
                if (onCancel != null)
                {
                    onCancel();
                    onCancel = null;
                }
                hasButtonEvent = true;
            }
        }

        bool hasButtonEvent;

        public int msgId;
        /// <summary>
        /// hasButtonEvent is set before Close so that DestroyImp, when it runs, does not also raise
        /// onCancel after OK.
        /// </summary>
        public void OnOKClick()
        {
            if (onOk != null)
            {
                onOk();
                // Clearing the event after the call keeps a second click from invoking the
                // handlers again.
                onOk = null;
            }
            hasButtonEvent = true;
            Close();
        }

        public void OnCancelClick()
        {
            if (onCancel != null)
            {
                onCancel();
                onCancel = null;
            }
            hasButtonEvent = true;
            Close();
        }

        public void Show(Param param)
        {
            msgId = param.mMsgID;
            // With id 0 only the title and text are set; the button labels are left unchanged.
            if (param.mMsgID == 0)
            {
                mTitle.text = param.mCustomTitle;
                mMsg.text = param.mCustomContext;
            }
            else
            {
                Msgbox_TableItem item = TableMgr.singleton._Msgbox.GetItemByID(param.mMsgID);
                // If the id is not in the table the method returns before the button layout is
                // toggled.
                if (item == null)
                {
                    return;   
                }

                // A non-null array fills placeholders such as {0} in the table text through
                // string.Format; null shows the text as stored.
                mTitle.text = param.mTitleParams == null ? item.m_title : string.Format(item.m_title, param.mTitleParams);
                mMsg.text = param.mContextParams == null ? item.m_msg : string.Format(item.m_msg, param.mContextParams);
                mCancelText.text = item.m_ccstring;
                mOKText1.text = item.m_okstring;
                mOKText2.text = item.m_okstring;
            }

            // Exactly one of the two button layouts is active, chosen by mHasCancel.
            hasCancelTrans.gameObject.SetActive(param.mHasCancel);
            noHasCancelTrans.gameObject.SetActive(!param.mHasCancel);
        }
    }


}
