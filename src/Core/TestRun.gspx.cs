/*
 * Page that stores Context["BVisible"]: true by default, or a non-empty BVisible request parameter
 * parsed by Convert.ToBoolean, which throws on text other than true or false.
 */
using System;
using Galbenia.WebUnit;
using Galbenia.Web.Script;
using Galbenia.Web.Script.UI.Form;
using Galbenia.Web.Script.UI;

namespace Galbenia.UITests.Core {
	public class TestRun : Page {
		public override void Initialize() {
			base.Initialize();

            bool visible = true;
            string bVisible = RequestParams["BVisible"];
            if (!string.IsNullOrEmpty(bVisible))
            {
                visible = Convert.ToBoolean(bVisible);
            }
            Context["BVisible"] = visible;
		}
    }
}
