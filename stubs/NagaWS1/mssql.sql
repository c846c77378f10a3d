-- Part of the stand-in for SQL Server (stubs/NagaWS1): what T-SQL has, PostgreSQL lacks and the
-- program's SQL uses, created in schema mis so that the program's SQL runs unchanged with
-- search_path = mis, public. Load into mis1 after db/mis1.sql.

-- isnull(a, b): a, or b when a is null. The two arguments are brought to a common type, so it
-- serves text, char, varchar and numeric alike; an untyped literal takes the other argument's type,
-- e.g. isnull(b.FA_Name, ' ') or isnull(b.DR_Amount, 0.00).
create function mis.isnull(anycompatible, anycompatible) returns anycompatible
    language sql immutable as 'select coalesce($1, $2)';

-- charindex(find, in): 1-based position of find in in, 0 when absent.
create function mis.charindex(text, text) returns int
    language sql immutable strict as 'select strpos($2, $1)';

-- len(s): length without trailing blanks.
create function mis.len(text) returns int
    language sql immutable strict as 'select length(rtrim($1, '' ''))';

-- a + b for strings. char, varchar and untyped literals convert to text, so a.col + ' ' + b.col,
-- substring(d,7,4) + substring(d,4,2) and b.FA_Id + b.BudgetType_Id all resolve to this operator,
-- while numbers keep the built-in +. A null operand gives null, as in T-SQL. Unlike T-SQL, a
-- char(n) operand loses its trailing blanks (PostgreSQL's char-to-text rule).
create function mis.str_plus(text, text) returns text
    language sql immutable strict as 'select $1 || $2';

create operator mis.+ (leftarg = text, rightarg = text, function = mis.str_plus);
