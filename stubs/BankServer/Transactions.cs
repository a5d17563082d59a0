// Stand-in of the bank's server for this project, NOT the real bank server: the transactions it
// answers, each doing its work on the in-memory state (check rules, account groups, ledgers,
// ledger groups, batch-import setups).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace BankServer
{
    public partial class BankServer
    {
        private static readonly string[] LevelFields = { "Level1Count", "Level2Count", "Level3Count", "Level4Count", "Level5Count" };

        private Reply Dispatch(string code, Request req)
        {
            switch (code)
            {
                case "CQLT00": return QueryCheckRules(req);
                case "CMLT00": return EditCheckRule(req, req.Get("/ap/Cmp/ManagerFlag"), false);
                case "C307": return QueryCheckRulesSeldarel(req);
                case "C306": return EditCheckRule(req, "A", true);
                case "C309": return EditCheckRule(req, "U", true);
                case "C310": return EditCheckRule(req, "D", true);
                case "CMLA00": return ReplaceAccountGroups(req);
                case "C208": return QueryAccountGroup(req);
                case "C209": return SaveAccountGroup(req);
                case "C211": return DeleteAccountGroup(req);
                case "CQRA21": return QueryLedgers(req);
                case "CQLT03": return QueryLedgerGroups(req);
                case "CMLA01": return ReplaceLedgerGroups(req);
                case "CMLT01": return SaveBatchSetup(req);
                case "CQLT01": return QueryBatchSetups(req);
                default: return Reply.Fail("9999", "不支持的交易码：" + code);
            }
        }

        #region 复核设置

        private static bool TryAmount(string text, out decimal amount)
        {
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out amount);
        }

        private static decimal Amount(Dictionary<string, string> rule)
        {
            decimal amount;
            TryAmount(rule["Amt"], out amount);
            return amount;
        }

        /// <summary>
        /// Rules of one transaction and currency, ascending amount.
        /// </summary>
        private List<Dictionary<string, string>> RulesOf(string transCode, string cur)
        {
            return CheckRules.Where(r => r["TransCode"] == transCode && r["Cur"] == cur).OrderBy(Amount).ToList();
        }

        private Reply QueryCheckRules(Request req)
        {
            List<Dictionary<string, string>> rules = RulesOf(req.Get("/ap/Seldarel/TransCode"), req.Get("/ap/Cmp/DbCur"));
            if (rules.Count == 0)
            {
                return Reply.Fail("1028", "无相关记录");
            }
            string corpNo = req.Get("/ap/CorpNo");
            string[] head = { "CorpNo", "TransCode", "Cur", "Amt", "Level1Count", "Level2Count", "Level3Count", "Level4Count", "Level5Count", "AuditWeight", "LimitTimes", "LowOpWeight", "Flag" };
            List<string[]> records = rules.Select(r => new[] { corpNo }.Concat(head.Skip(1).Select(f => r[f])).ToArray()).ToList();
            return Reply.Ok("交易成功").Rows("/ap/Cmp", "/ap/Cmp", head, records);
        }

        private Reply QueryCheckRulesSeldarel(Request req)
        {
            List<Dictionary<string, string>> rules = RulesOf(req.Get("/ap/Seldarel/TransCode"), req.Get("/ap/Cmp/DbCur"));
            string[] head = { "TrCode", "Cur", "MinAmt", "MaxAmt", "AuditWeight", "LimitTimes", "LowOpWeight", "CheckFlag", "LevelList" };
            List<string[]> records = new List<string[]>();
            string minAmt = "0";
            foreach (Dictionary<string, string> r in rules)
            {
                string levels = string.Join("/", LevelFields.Select(f => r[f]));
                records.Add(new[] { r["TransCode"], r["Cur"], minAmt, r["Amt"], r["AuditWeight"], r["LimitTimes"], r["LowOpWeight"], r["Flag"], levels });
                minAmt = r["Amt"];
            }
            return Reply.Ok("交易成功").Rows("/ap/Cmp", "/ap/Cmp", head, records);
        }

        /// <summary>
        /// CMLT00 (flag A/U/D, level counts CkLvCount1..5) and C306/C309/C310 (level counts
        /// "l1/l2/l3/l4/l5" in /ap/Cmp/RespPrvData).
        /// </summary>
        private Reply EditCheckRule(Request req, string flag, bool seldarel)
        {
            string transCode = req.Get("/ap/Seldarel/TransCode");
            string cur = req.Get("/ap/Cmp/DbCur");
            string amt = req.Get("/ap/Seldarel/MaxAmt");
            decimal amount;
            if (flag != "A" && flag != "U" && flag != "D")
            {
                return Reply.Fail("2004", "不支持的操作标志：" + flag);
            }
            if (!TryAmount(amt, out amount))
            {
                return Reply.Fail("2003", "金额格式不正确：" + amt);
            }
            Dictionary<string, string> existing = CheckRules.FirstOrDefault(r => r["TransCode"] == transCode && r["Cur"] == cur && Amount(r) == amount);

            if (flag == "D")
            {
                if (existing == null)
                {
                    return Reply.Fail("2002", "复核设置不存在");
                }
                CheckRules.Remove(existing);
                return Reply.Ok("交易成功");
            }
            if (flag == "A" && existing != null)
            {
                return Reply.Fail("2001", "该金额档已存在");
            }
            if (flag == "U" && existing == null)
            {
                return Reply.Fail("2002", "复核设置不存在");
            }

            Dictionary<string, string> rule = existing;
            if (rule == null)
            {
                rule = new Dictionary<string, string>();
                rule["TransCode"] = transCode;
                rule["Cur"] = cur;
                rule["Amt"] = amt;
                CheckRules.Add(rule);
            }
            string[] levels = seldarel ? req.Get("/ap/Cmp/RespPrvData").Split('/') : null;
            for (int i = 0; i < LevelFields.Length; i++)
            {
                if (seldarel)
                {
                    rule[LevelFields[i]] = i < levels.Length ? levels[i].Trim() : "";
                }
                else
                {
                    rule[LevelFields[i]] = req.Get("/ap/Seldarel/CkLvCount" + (i + 1));
                }
            }
            rule["AuditWeight"] = req.Get("/ap/Seldarel/AuditWeight");
            rule["LimitTimes"] = req.Get("/ap/Seldarel/LimitTimes");
            rule["LowOpWeight"] = req.Get("/ap/Seldarel/LowOpWeight");
            rule["Flag"] = req.Get("/ap/Seldarel/CkControl");
            return Reply.Ok("交易成功");
        }

        #endregion

        #region 账户组

        private Reply ReplaceAccountGroups(Request req)
        {
            if (req.File.Trim().Length == 0)
            {
                return Reply.Fail("3001", "账户组批量文件为空");
            }
            AccountGroups = ParseTable(req.File);
            return Reply.Ok("账户组设置成功");
        }

        private Reply QueryAccountGroup(Request req)
        {
            string groupNo = req.Get("/ap/Seldarel/AccGroupNo");
            List<string[]> records = AccountGroups.Where(r => Field(r, "GroupNo") == groupNo)
                .Select(r => new[] { Field(r, "Prov"), Field(r, "AccNo"), Field(r, "Cur") }).ToList();
            return Reply.Ok("交易成功").Rows("/ap/Seldarel", "/ap/Cmp", new[] { "Prov", "AccNo", "Cur" }, records);
        }

        private Reply SaveAccountGroup(Request req)
        {
            string opCod = req.Get("/ap/Corp/OpCod");
            string groupNo = req.Get("/ap/Seldarel/AccGroupNo");
            string groupName = req.Get("/ap/Seldarel/AccGroupName");
            if (opCod != "A" && opCod != "U")
            {
                return Reply.Fail("2004", "不支持的操作标志：" + opCod);
            }
            if (groupNo.Length == 0)
            {
                return Reply.Fail("3002", "账户组编号不能为空");
            }
            int fieldNum;
            if (!int.TryParse(req.Get("/ap/Seldarel/FieldNum"), out fieldNum) || fieldNum <= 0)
            {
                fieldNum = 3;
            }
            List<string> tokens = req.Get("/ap/Cmp/RespPrvData").Split('|').ToList();
            if (tokens.Count > 0 && tokens[tokens.Count - 1].Length == 0)
            {
                tokens.RemoveAt(tokens.Count - 1);
            }
            int recordNum;
            if (!int.TryParse(req.Get("/ap/Seldarel/RecordNum"), out recordNum))
            {
                recordNum = tokens.Count / fieldNum;
            }
            if (recordNum < 0 || tokens.Count < recordNum * fieldNum)
            {
                return Reply.Fail("3003", "记录数与数据不符");
            }

            if (opCod == "A")
            {
                AccountGroups.RemoveAll(r => Field(r, "GroupNo") == groupNo);
            }
            else if (groupName.Length == 0)
            {
                groupName = AccountGroups.Where(r => Field(r, "GroupNo") == groupNo).Select(r => Field(r, "GroupName")).FirstOrDefault() ?? "";
            }
            for (int i = 0; i < recordNum; i++)
            {
                Dictionary<string, string> row = new Dictionary<string, string>();
                row["GroupNo"] = groupNo;
                row["GroupName"] = groupName;
                row["Prov"] = tokens[i * fieldNum].Trim();
                row["AccNo"] = fieldNum > 1 ? tokens[i * fieldNum + 1].Trim() : "";
                row["Cur"] = fieldNum > 2 ? tokens[i * fieldNum + 2].Trim() : "";
                AccountGroups.Add(row);
            }
            return Reply.Ok("交易成功");
        }

        private Reply DeleteAccountGroup(Request req)
        {
            string groupNo = req.Get("/ap/Seldarel/AccGroupNo");
            AccountGroups.RemoveAll(r => Field(r, "GroupNo") == groupNo);
            return Reply.Ok("交易成功");
        }

        private static string Field(Dictionary<string, string> row, string name)
        {
            string value;
            return row.TryGetValue(name, out value) ? value : "";
        }

        #endregion

        #region 明细账与明细账组

        private static readonly string[] LedgerGroupFields = { "CorpNo", "GroupNo", "GroupName", "Prov", "AccNo", "Cur", "LogAccNo", "LogAccName" };

        private Reply QueryLedgers(Request req)
        {
            string accNo = req.Get("/ap/Cmp/DbAccNo");
            string[] head = { "LogAccNo", "Level", "LogAccName", "UpLogAccNo", "Bak", "marker", "StartDate", "Status" };
            List<string[]> records = Ledgers.Where(r => Field(r, "AccNo") == accNo)
                .Select(r => head.Select(f => Field(r, f)).ToArray()).ToList();
            return Reply.Ok("交易成功").Rows("/ap/Cmp", "/ap/Cmp", head, records);
        }

        private Reply QueryLedgerGroups(Request req)
        {
            string accNo = req.Get("/ap/Cmp/DbAccNo");
            List<string[]> records = LedgerGroups.Where(r => Field(r, "AccNo") == accNo)
                .Select(r => LedgerGroupFields.Select(f => Field(r, f)).ToArray()).ToList();
            return Reply.Ok("交易成功").Rows("/ap/Cmp", "/ap/Cmp", LedgerGroupFields, records);
        }

        private Reply ReplaceLedgerGroups(Request req)
        {
            string accNo = req.Get("/ap/Cmp/DbAccNo");
            if (accNo.Length == 0)
            {
                return Reply.Fail("3004", "账号不能为空");
            }
            List<string[]> lines = SplitLines(req.File);
            int total;
            if (int.TryParse(req.Get("/ap/Cmp/TotalCount"), out total) && total != lines.Count)
            {
                return Reply.Fail("3005", "总笔数与文件记录数不符");
            }
            LedgerGroups.RemoveAll(r => Field(r, "AccNo") == accNo);
            foreach (string[] line in lines)
            {
                LedgerGroups.Add(MakeRow(LedgerGroupFields, line));
            }
            return Reply.Ok("明细账组设置成功");
        }

        #endregion

        #region 批量导入设置

        private static readonly string[] BatchSetupFields = { "CorpNo", "TransCode", "LoadFlag", "LoadRow", "FormatType", "Parse", "Parameter" };

        private Reply QueryBatchSetups(Request req)
        {
            string corpNo = req.Get("/ap/CorpNo");
            List<string[]> records = BatchSetups.Where(r => Field(r, "CorpNo") == corpNo)
                .Select(r => BatchSetupFields.Select(f => Field(r, f)).ToArray()).ToList();
            Reply reply = records.Count == 0 ? Reply.Fail("1028", "无相关记录") : Reply.Ok("交易成功");
            return reply.Rows("/ap/Cmp", "/ap/Cmp", BatchSetupFields, records);
        }

        private Reply SaveBatchSetup(Request req)
        {
            Dictionary<string, string> setup = new Dictionary<string, string>();
            setup["CorpNo"] = req.Get("/ap/Seldarel/CorpNo");
            setup["TransCode"] = req.Get("/ap/Seldarel/TransCode");
            setup["LoadFlag"] = req.Get("/ap/Seldarel/OpType");
            setup["LoadRow"] = req.Get("/ap/Seldarel/OpName");
            setup["FormatType"] = req.Get("/ap/Seldarel/CertNo");
            setup["Parse"] = req.Get("/ap/Seldarel/CertType");
            setup["Parameter"] = req.Get("/ap/Seldarel/DictValue");
            if (setup["TransCode"].Length == 0)
            {
                return Reply.Fail("3006", "交易码不能为空");
            }
            BatchSetups.RemoveAll(r => r["TransCode"] == setup["TransCode"] && r["LoadFlag"] == setup["LoadFlag"]);
            BatchSetups.Add(setup);
            File.WriteAllLines(_BatchSetupFile, new[] { "# the stand-in bank server's batch-import setups (not real data), for CQLT01, written back by CMLT01", string.Join("\t", BatchSetupFields) }
                .Concat(BatchSetups.Select(r => string.Join("\t", BatchSetupFields.Select(f => Field(r, f))))));
            return Reply.Ok("批量导入设置成功");
        }

        #endregion
    }
}
