// Stand-in for the MES server: the exec group. Formulas are named expressions (formula keys are the names, formula values
// the expressions, or rows of the formula table in the data file that the references select: FORMULA_NAME, FORMULA);
// parameters are a row of names and values. Rules are rows of rule in the data file (RULE_SET, RULE_TYPE, RULE: a
// condition over the rule properties, PRIO). Timer processes are rows of timerProcess in the data file.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet {
    internal partial class StandIn {
        private static readonly HashSet<string> expressionWords = new HashSet<string>(new[] { "AND", "OR", "NOT", "LIKE", "IN", "IS", "NULL", "TRUE", "FALSE" }, System.StringComparer.OrdinalIgnoreCase);

        /// <summary>The names an expression reads that are not among the parameters (function names and text in quotes aside).</summary>
        private static IEnumerable<string> MissingNames(string expression, ICollection<string> parameters) {
            string code = Regex.Replace(expression, "'[^']*'", "''");
            return Regex.Matches(code, @"(?<![\w.])[A-Za-z_]\w*(?!\w*\s*\()").Select(m => m.Value)
                .Where(name => !expressionWords.Contains(name) && !parameters.Contains(name)).Distinct();
        }

        /// <summary>
        /// Evaluates each formula over the parameters: resultValues gives the value of each formula named by a result key
        /// ("" where it can't be evaluated); the missing parameters are rows of FORMULA_NAME and PARAMETER_NAME.
        /// </summary>
        public int execFormula(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] formulaReferences, string[] formulaKeys, string[] formulaValues, string[] parameterKeys, string[] parameterValues, string[] resultKeys, out string[] resultValues, string[] missingParameterKeys, out string[] missingParameterValues) {
            resultValues = null;
            missingParameterValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> formulaRows = Rows(formulaKeys, formulaValues);
            List<Row> parameterRows = Rows(parameterKeys, parameterValues);
            if (formulaRows == null || formulaRows.Count > 1 || parameterRows == null || parameterRows.Count > 1) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            Row formulas = formulaRows.FirstOrDefault() ?? new Row();
            if (formulaReferences != null && formulaReferences.Length > 0) {
                foreach (Row row in Select("formula", Pairs(formulaReferences))) formulas[row["FORMULA_NAME"]] = row["FORMULA"];
            }
            Row parameters = parameterRows.FirstOrDefault() ?? new Row();
            Row values = new Row();
            List<Row> missing = new List<Row>();
            foreach (KeyValuePair<string, string> formula in formulas) {
                List<string> names = MissingNames(formula.Value, parameters.Keys).ToList();
                missing.AddRange(names.Select(name => new Row { { "FORMULA_NAME", formula.Key }, { "PARAMETER_NAME", name } }));
                if (names.Count > 0) continue;
                values[formula.Key] = Evaluate(formula.Value, parameters, out string error);
                if (error != null) return End(Code(IMSApiDotNetErrors.FORMULA_ERROR));
            }
            resultValues = Values(new[] { values }, resultKeys);
            missingParameterValues = Values(missing, missingParameterKeys);
            return End(OK);
        }

        /// <summary>Evaluates each rule of the rule set and type over the properties and the process layer (PROCESS_LAYER).</summary>
        public int execRuleSet(IMSApiSessionContextStruct sessionContext, string stationNumber, int processLayer, string ruleType, string ruleSet, KeyValue[] ruleProperties, out RuleResult[] ruleResults) {
            ruleResults = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> rules = Select("rule", Pairs("RULE_SET", ruleSet, "RULE_TYPE", ruleType)).ToList();
            if (rules.Count == 0) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            Row properties = Scope(ruleProperties);
            properties["PROCESS_LAYER"] = Text(processLayer);
            List<RuleResult> results = new List<RuleResult>();
            foreach (Row rule in rules) {
                string value = Evaluate(rule["RULE"], properties, out string error);
                if (error != null) return End(Code(IMSApiDotNetErrors.FORMULA_ERROR));
                results.Add(new RuleResult { ruleResult = value, prio = int.Parse(rule.GetValueOrDefault("PRIO", "0"), CultureInfo.InvariantCulture) });
            }
            ruleResults = results.ToArray();
            return End(OK);
        }

        /// <summary>Evaluates the catalogue formulas that the one row of formula keys and values selects; each row gives its fields and RESULT.</summary>
        public int execFormulaCatalog(IMSApiSessionContextStruct sessionContext, string stationNumber, string[] formulaKeys, string[] formulaValues, string[] parameterKeys, string[] parameterValues, string[] formularResultKeys, ref string[] formularResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> selectors = Rows(formulaKeys, formulaValues);
            List<Row> parameterRows = Rows(parameterKeys, parameterValues);
            if (selectors == null || selectors.Count > 1 || parameterRows == null || parameterRows.Count > 1) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            List<Row> formulas = Select("formula", selectors.SelectMany(row => row)).Select(row => new Row(row)).ToList();
            if (formulas.Count == 0) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            foreach (Row formula in formulas) {
                formula["RESULT"] = Evaluate(formula["FORMULA"], parameterRows.FirstOrDefault() ?? new Row(), out string error);
                if (error != null) return End(Code(IMSApiDotNetErrors.FORMULA_ERROR));
            }
            formularResultValues = Values(formulas, formularResultKeys);
            return End(OK);
        }

        public int execTimerProcess(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] timerProcessFilter, string[] timerProcessResultKeys, ref string[] timerProcessResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result == OK) timerProcessResultValues = Get("timerProcess", Pairs(timerProcessFilter), timerProcessResultKeys);
            return End(result);
        }
    }
}
