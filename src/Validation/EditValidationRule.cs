/*
 * Page that starts with a null "goods" entry and registers a rule: Name must not be empty, and Qty
 * has a minimum of 1 and a maximum of 10. SaveGoods declares a NotNull dictionary argument but
 * does nothing with it.
 */
using System.Collections.Generic;
using System.Web;
using Galbenia.Web.Script;
using Galbenia.Web.Validation;
using Galbenia.Web.Validation.Validators;
using Galbenia.Web.Ajax;

namespace Galbenia.UITests.Validation {
    public class EditValidationRule : Page {
        public override void Initialize() {
            base.Initialize();

            Context["goods"] = null;
            Context.AddValidationRule(new GoodsValidationRule());
        }

        [WebMethod]
        public void SaveGoods([NotNull]IDictionary<string, object> goods) {
        }

        class GoodsValidationRule : ValidationRule {
            public GoodsValidationRule() {
                AddChild("Name", new NotEmptyAttribute());
                ValidationRule qty = AddChild("Qty");
                qty.Add(new MinValueAttribute(1));
                qty.Add(new MaxValueAttribute(10));
            }
        }
    }
}
