using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using Res;

namespace GarvaRel.Shared.ViewModel
{
    /// <summary>
    /// The questions and answers of the FAQ screen, numbered in the order of the faq_question_N /
    /// faq_answer_N entries of the FAQ resources (Res.faqs, then the brand's ResourceManager.FAQs); a question without an answer is left out.
    /// </summary>
    public class FaqViewModel : ViewModel
    {
        public class FaqItem
        {
            public int Number { get; set; }
            public string Question { get; set; }
            public string Answer { get; set; }
        }

        private const string QuestionPrefix = "faq_question_";
        private const string AnswerPrefix = "faq_answer_";

        public List<FaqItem> faqItems { get; }

        public string FaqNavigationTitle => strings.faqs;

        public FaqViewModel()
        {
            var entries = new Dictionary<string, string>();
            var set = faqs.ResourceManager.GetResourceSet(CultureInfo.CurrentUICulture, true, true);
            if (set != null)
            {
                foreach (DictionaryEntry entry in set)
                {
                    entries[(string)entry.Key] = entry.Value as string;
                }
            }
            // The brand's own FAQ texts come on top of the common ones.
            foreach (var entry in global::Shared.Utils.ResourceManager.FAQs)
                entries[entry.Key] = entry.Value;

            faqItems = entries.Keys
                .Where(k => k.StartsWith(QuestionPrefix) && int.TryParse(k.Substring(QuestionPrefix.Length), out _))
                .Select(k => int.Parse(k.Substring(QuestionPrefix.Length)))
                .Where(n => entries.ContainsKey(AnswerPrefix + n))
                .OrderBy(n => n)
                .Select((n, i) => new FaqItem { Number = i + 1, Question = entries[QuestionPrefix + n], Answer = entries[AnswerPrefix + n] })
                .ToList();
        }
    }
}
