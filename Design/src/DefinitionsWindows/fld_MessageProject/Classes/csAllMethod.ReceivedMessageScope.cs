using System;

namespace Design.DefinitionsWindows.fld_MessageProject.Classes
{
    public partial class csAllMethod
    {
        /// <summary>
        /// The filters ReciveMessageFromSite applies to the secretary lists for the received
        /// message. The keywords are the PSW prefixes the secretary screens store
        /// (ucSecretaryAdmin: "Bank:", "Cash:", "cashes:", "SellDay:", "Pay:"; ucSecretary:
        /// "Static:", "StaticAll:"), each followed by the code the sender has to text.
        /// </summary>
        private partial class ReceivedMessageScope
        {
            /// <summary>
            /// Manager secretary entries set up for the sender's mobile number.
            /// </summary>
            public bool mjh(csManageMessage p)
            {
                return p.Mobile == Message.Mobile;
            }

            /// <summary>
            /// Manager's bank balance entries ("Bank:code") of the sender's number.
            /// </summary>
            public bool mji(csManageMessage p)
            {
                return HasPrefix(p, "Bank:") && p.Mobile == Message.Mobile;
            }

            /// <summary>
            /// Manager's cash balance entries, one total ("Cash:code") or per cash ("cashes:code").
            /// </summary>
            public bool mjj(csManageMessage p)
            {
                return (HasPrefix(p, "Cash:") || HasPrefix(p, "cashes:")) && p.Mobile == Message.Mobile;
            }

            /// <summary>
            /// Manager's daily sales entries ("SellDay:code").
            /// </summary>
            public bool mjk(csManageMessage p)
            {
                return HasPrefix(p, "SellDay:") && p.Mobile == Message.Mobile;
            }

            /// <summary>
            /// Manager's daily payments entries ("Pay:code").
            /// </summary>
            public bool mjl(csManageMessage p)
            {
                return HasPrefix(p, "Pay:") && p.Mobile == Message.Mobile;
            }

            /// <summary>
            /// Fixed-text replies for stored contacts ("Static:code") whose code is the received one.
            /// </summary>
            public bool mjm(csManageMessage p)
            {
                return HasPrefix(p, "Static:") && IsCode(p.PSW.Substring(7));
            }

            /// <summary>
            /// Fixed-text replies sent to any number ("StaticAll:code") whose code is the received
            /// one.
            /// </summary>
            public bool mjn(csManageMessage p)
            {
                return HasPrefix(p, "StaticAll:") && IsCode(p.PSW.Substring(10));
            }

            static bool HasPrefix(csManageMessage p, string prefix)
            {
                return p.PSW != null && p.PSW.StartsWith(prefix, StringComparison.Ordinal);
            }

            /// <summary>
            /// The received code compared as the answer methods do, ignoring case.
            /// </summary>
            bool IsCode(string code)
            {
                return Message.MessagePswRecive != null && Message.MessagePswRecive.ToLower() == code.ToLower();
            }
        }
    }
}
