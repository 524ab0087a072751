#!/usr/bin/env python3
"""构建步骤: 让 System.Data.SQLite.Linq 1.0.115.5 (EF4 提供程序服务) 配合 System.Data.SQLite 2.0.4 在 Mono 下工作。

用法: PatchSQLiteLinq.py <System.Data.SQLite.Linq.dll> <System.Data.SQLite.dll> <输出.dll>
monodis 反汇编, 修正两处改变了签名的内部调用和版本号, 修正 monodis → ilasm 往返的三个已知问题, ilasm 重新汇编
(见 shared/PLATFORM.md)。
"""
import os
import re
import shutil
import subprocess
import sys
import tempfile

linq, sqlite, out = sys.argv[1:4]
work = tempfile.mkdtemp()
shutil.copy(linq, os.path.join(work, "System.Data.SQLite.Linq.dll"))
shutil.copy(sqlite, os.path.join(work, "System.Data.SQLite.dll"))  # 没有它 monodis 会崩溃
subprocess.check_call(["monodis", "--output=linq.il", "System.Data.SQLite.Linq.dll"], cwd=work)
src = open(os.path.join(work, "linq.il"), encoding="utf-8").read()

# 2.0.4 的 ParseConnectionString 多了第四个 bool 参数 (传 false), ToBoolean(string) 改为 ToBoolean(object)
parse = "[System.Data.SQLite]System.Data.SQLite.SQLiteConnection::ParseConnectionString(string, bool, bool)"
src = src.replace("call class [System]System.Collections.Generic.SortedList`2<string,string> " + parse,
                  "ldc.i4.0\n\tcall class [System]System.Collections.Generic.SortedList`2<string,string> "
                  + parse.replace("bool, bool)", "bool, bool, bool)"))
src = src.replace("SQLiteConvert::ToBoolean(string)", "SQLiteConvert::ToBoolean(object)")
# 本程序集和对 System.Data.SQLite 的引用都用 2.0.4.0, SQLiteFactory 按默认名称找到 SQLiteProviderServices
src = re.sub(r"\.ver\s+1:0:115:5", ".ver 2:0:4:0", src)


def generic_names(line):
    """属性访问器签名里的 !(null): 放回 KeyToListMap`2<TKey,TValue> 的泛型参数"""
    if "!(null)" not in line:
        return line
    if "get_Keys" in line:
        return line.replace("!(null)", "!0")
    if "get_KeyValuePairs" in line:
        return line.replace("!(null)", "!0", 1).replace("!(null)", "!1", 1)
    return line.replace("!(null)", "!1")


src = "\n".join(generic_names(line) for line in src.split("\n"))
# 以数字开头的标识符加引号
src = re.sub(r"(?<=[\s:])([0-9][0-9A-Za-z_]{19,})(?=[\s(]|$)", r"'\1'", src, flags=re.M)
# 作为 box/unbox/isinst/... 操作数的值类型加 valuetype 前缀
value_types = (r"\[mscorlib\]System\.(?:Boolean|Byte|Char|DateTime|DateTimeKind|Decimal|Double|Guid|Int16|Int32|Int64|Single)"
               r"|\[System\.Data\.Entity\]System\.Data\.Metadata\.Edm\.PrimitiveTypeKind"
               r"|\[System\.Data\.SQLite\]System\.Data\.SQLite\.SQLiteDateFormats")
ops = r"box|unbox|unbox\.any|isinst|ldelema|initobj|ldobj|stobj|constrained\.|newarr|castclass|ldelem|stelem|sizeof|ldtoken|cpobj"
src = re.sub(r"(\s(?:" + ops + r")\s+)((?:" + value_types + r")\b)", r"\1valuetype \2", src)

open(os.path.join(work, "linq.il"), "w", encoding="utf-8").write(src)
subprocess.check_call(["ilasm", "/dll", "/quiet", "/output:" + os.path.abspath(out), "linq.il"], cwd=work)
shutil.rmtree(work)
