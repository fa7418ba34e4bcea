/*
 * Checks the IFormatProvider objects that the program passes to string.Format for money, currency
 * names, months, weeks and transaction types, and the helper that gives the first day of a period.
 * It also parses localization text with LocalizationFile, switches the UI language through
 * LanguageManager and checks which strings load after the switch. Last, it runs MyTypeSerializer
 * over a stub base serializer and a stub serialization manager and checks how it rewrites the
 * form's resources variable. Each constructor calls TestEnv.Init so that the environment is set up
 * before any formatter loads settings or texts.
 */
using System;
using System.CodeDom;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Threading;
using Xunit;

namespace ExpenseTracker.Tests
{
    public class FormatTests
    {
        public FormatTests() { TestEnv.Init(); }

        [Fact]
        public void MoneyFormatsInTheBaseCurrencyAndInAnother()
        {
            // The default formatter writes a plain amount in the base currency, which shows as a
            // dollar sign with the number.
            Assert.Contains("$", string.Format(MoneyFormatter.Default, "{0}", 12.5m));
            Assert.Contains("12", string.Format(MoneyFormatter.Default, "{0}", 12.5m));
            // A currency code given as the format string, here EUR, formats the amount in that
            // currency.
            Assert.Contains("\u20ac", string.Format(MoneyFormatter.Default, "{0:EUR}", 1m));
        }

        [Fact]
        public void CurrencyNamesComeFromTheResource()
        {
            // The currency formatter maps a code to its name, and an unknown code throws
            // ArgumentOutOfRangeException.
            Assert.Equal("Euro", string.Format(CurrencyFormatter.Default, "{0}", "EUR"));
            Assert.Equal("Japanese Yen", CurrencyFormatter.Default.GetItem("JPY").Name);
            Assert.Throws<ArgumentOutOfRangeException>(() => string.Format(CurrencyFormatter.Default, "{0}", "ZZZ"));
        }

        [Fact]
        public void MonthsWeeksAndTypesHaveEnglishNames()
        {
            // Month numbers start at 1, so 13 is out of range.
            Assert.Equal("January", string.Format(MonthFormatter.Default, "{0}", 1));
            Assert.Throws<ArgumentOutOfRangeException>(() => string.Format(MonthFormatter.Default, "{0}", 13));
            Assert.Equal("Week 5", string.Format(WeekFormatter.Default, "{0}", 5));
            Assert.Equal("Transfer", string.Format(TypeFormatter.Default, "{0}", (int)TransactionType.Transfer));
            // The order of Items must match the TransactionType values, since a type is formatted
            // from its int value.
            Assert.Equal(new[] { "Payment", "Deposit", "Transfer" }, Array.ConvertAll(TypeFormatter.Default.Items, i => i.Name));
        }

        [Fact]
        public void PeriodsStartAtTheirFirstDay()
        {
            DateTime today = DateTime.Today;
            Assert.Equal(today, DateTimeHelper.GetPeriodStart(DateTimePeriod.ThisDay));
            Assert.Equal(new DateTime(today.Year, today.Month, 1), DateTimeHelper.GetPeriodStart(DateTimePeriod.ThisMonth));
            Assert.Equal(new DateTime(today.Year, 1, 1), DateTimeHelper.GetPeriodStart(DateTimePeriod.ThisYear));
            DateTime week = DateTimeHelper.GetPeriodStart(DateTimePeriod.ThisWeek);
            // The week starts on the current culture's first day of the week, from 0 to 6 days
            // before today.
            Assert.Equal(DateTimeFormatInfo.CurrentInfo.FirstDayOfWeek, week.DayOfWeek);
            Assert.InRange((today - week).Days, 0, 6);
        }

        [Fact]
        public void LocalizationFileReadsSectionsAndRefusesBadLines()
        {
            // The escaped backslash leaves a literal backslash-n in the text, which the parser
            // turns into Environment.NewLine; lines starting with a semicolon are skipped, and
            // square brackets open a section.
            LocalizationFile file = new LocalizationFile("; comment\n[Strings]\nName = Value\\nmore\n[Other]\n0 = first\n");
            Assert.Equal("Value" + Environment.NewLine + "more", file.GetString("Strings", "Name"));
            Assert.Equal("first", file.GetString("Other", "0"));
            // A missing section gives null instead of throwing.
            Assert.Null(file.GetString("Missing", "Name"));
            // Only the first equals sign splits a line, so the value keeps any later ones.
            Assert.Equal("b = c", new LocalizationFile("[Strings]\na = b = c\n").GetString("Strings", "a"));
            // A line with no equals sign throws FormatException.
            Assert.Throws<FormatException>(() => new LocalizationFile("[Strings]\na b\n"));
            // A pair that comes before any section is accepted, and the sections after it still
            // read.
            Assert.Equal("d", new LocalizationFile("a = b\n[Strings]\nc = d\n").GetString("Strings", "c"));
        }

        [Fact]
        public void TextsLoadInEnglishAndFallBackToIt()
        {
            CultureInfo saved = Thread.CurrentThread.CurrentUICulture;
            try
            {
                // SwitchUICulture takes a language name and sets the thread's UI culture to match.
                LanguageManager.Default.SwitchUICulture("German");
                Assert.Equal("de", Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName);
                // After the switch to German, these strings still come back in English.
                Assert.Equal("New Category", LocalizationManager.LoadString("NewCategory"));
                Assert.Equal(new[] { "All", "Used", "Unused" }, LocalizationManager.LoadArray("CategoryModes"));
                Assert.Equal(12, LocalizationManager.LoadArray("MonthNames").Length);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("ko-KR");
                // DetectCulture answers English for a Korean UI culture.
                Assert.Equal("English", LanguageManager.Default.DetectCulture());
            }
            finally
            {
                // The saved culture is restored so that later tests format in their usual culture.
                Thread.CurrentThread.CurrentUICulture = saved;
            }
        }

        /// <summary>
        /// Stands in as the base serializer that Manager hands out, producing an
        /// InitializeComponent whose first statement declares resources as a
        /// ComponentResourceManager.
        /// </summary>
        class Serializer : TypeCodeDomSerializer
        {
            public override CodeTypeDeclaration Serialize(IDesignerSerializationManager manager, object root, ICollection members)
            {
                CodeMemberMethod method = new CodeMemberMethod { Name = "InitializeComponent" };
                method.Statements.Add(new CodeVariableDeclarationStatement(typeof(System.ComponentModel.ComponentResourceManager), "resources"));
                CodeTypeDeclaration type = new CodeTypeDeclaration("RateForm");
                type.Members.Add(method);
                return type;
            }
        }

        // The designer's serialization manager as far as MyTypeSerializer uses it.
        class Manager : ServiceContainer, IDesignerSerializationManager
        {
            public ContextStack Context { get { return null; } }
            public PropertyDescriptorCollection Properties { get { return null; } }
            public event ResolveNameEventHandler ResolveName { add { } remove { } }
            public event EventHandler SerializationComplete { add { } remove { } }
            public void AddSerializationProvider(IDesignerSerializationProvider provider) { }
            public object CreateInstance(Type type, ICollection arguments, string name, bool addToContainer) { return null; }
            public object GetInstance(string name) { return null; }
            public string GetName(object value) { return null; }
            /// <summary>
            /// Returns a new Serializer whatever types are asked for.
            /// </summary>
            public object GetSerializer(Type objectType, Type serializerType) { return new Serializer(); }
            public new Type GetType(string typeName) { return null; }
            public void RemoveSerializationProvider(IDesignerSerializationProvider provider) { }
            public void ReportError(object errorInformation) { }
            public void SetName(object instance, string name) { }
        }

        [Fact]
        public void SerializerMakesResourcesALocalizationManager()
        {
            Manager manager = new Manager();
            // A CodeTypeDeclaration named RateForm is registered as a service; the check below
            // expects typeof(RateForm) in the generated call.
            manager.AddService(typeof(CodeTypeDeclaration), new CodeTypeDeclaration("RateForm"));
            CodeTypeDeclaration type = new MyTypeSerializer().Serialize(manager, null, null);

            // The resources declaration has to stay the first statement of the first member, with
            // its type changed to LocalizationManager and its value set to
            // this.GetResourceManager(typeof(RateForm)).
            var resources = (CodeVariableDeclarationStatement)((CodeMemberMethod)type.Members[0]).Statements[0];
            Assert.Equal(typeof(LocalizationManager).FullName, resources.Type.BaseType);
            var call = (CodeMethodInvokeExpression)resources.InitExpression;
            Assert.Equal("GetResourceManager", call.Method.MethodName);
            Assert.IsType<CodeThisReferenceExpression>(call.Method.TargetObject);
            Assert.Equal("RateForm", ((CodeTypeOfExpression)call.Parameters[0]).Type.BaseType);
        }
    }
}
