-- ElreLix: schema "mis" and seed data of database mis1 (the SQL Server database behind DB_MIS1_WS),
-- written for PostgreSQL 15. Load into an empty database with psql -v ON_ERROR_STOP=1 -f, then
-- load stubs/NagaWS1/mssql.sql.
-- Names are unquoted (lower case). Code columns are char(n), because SQL Server compares strings
-- blank-padded and the program relies on it (a blank SubAcc_Id is '      ' and equals '').
-- Amounts are numeric(18,2) not null default 0, running counters int. Dates are strings in the
-- Buddhist year, each in the form the program writes it:
--   dd/MM/yyyy : GL_*Book1_Head dates, FA_VC_Item.VC_Date, FA_Buy_RV dates
--   yyyy-MM-dd : FA_Buy_head/FA_buy2_head/FA_ActivityPaid(2)/FA_PO_Head dates, GF_Bill_Item.date_p

create schema mis;

-- ---------------------------------------------------------------- program, users, master data

create table mis.gf_ProData (
    gf1_version char(10) not null primary key
);

create table mis.gf_Operator (
    user_id         char(15) not null primary key,
    user_password   char(15) not null,
    user_name       varchar(100),
    user_position   varchar(100),
    user_right      char(10),
    user_department char(5),
    FA_Id           char(2)
);

create table mis.FA_FundAccount (
    FA_Id   char(2) not null primary key,
    FA_Name varchar(255)
);

create table mis.Department (
    Dep_Id   char(5) not null primary key,
    Dep_Name varchar(255)
);

create table mis.Fund (
    Fund_Id   char(2) not null primary key,
    Fund_Name varchar(255)
);

-- Pay_Type 1 = cash, 2 = bank. Texts hold no commas: the program splits the combo text on ",".
-- GFMIS_Code is posted as the sub-account of Account_No.
create table mis.Payment1 (
    Pay_Id      char(6) not null primary key,
    Pay_Name    varchar(100),
    Acc_Name    varchar(255),
    BAccount_No varchar(30),
    Bank_Id     char(3),
    Account_No  char(10),
    GFMIS_Code  char(6),
    Remark      varchar(255),
    Cheque_Pay  char(1),
    Pay_Type    char(1)
);

-- Running numbers of the ledger books. Run_No1 (read by position: 4th column) is the next number.
create table mis.RunNo2 (
    Budget_Year char(4) not null,
    Run_Id      char(2) not null,
    Run_Name    varchar(100),
    Run_No1     int not null default 1,
    primary key (Budget_Year, Run_Id)
);

-- Chart of accounts with sub-accounts; a blank SubAcc_Id ('      ') is the account itself.
create table mis.FA_SubAccountChart (
    Account_No   char(10) not null,
    Account_Name varchar(255),
    SubAcc_Id    char(6) not null default '',
    SubAcc_Name  varchar(255),
    Refer_No     varchar(50) not null default '',
    chk_item     char(1) not null default '1',
    primary key (Account_No, SubAcc_Id)
);

create view mis.v_FA_SubAccountChart as
    select Account_No, Account_Name, SubAcc_Id, SubAcc_Name, Refer_No, chk_item
    from mis.FA_SubAccountChart;

-- ---------------------------------------------------------------- general ledger

create table mis.GL_Book1_Head (
    GLBook_No          char(10) not null primary key,
    Budget_Year        char(4),
    Round_No           char(2),
    VCType1            char(2),
    VCType2            char(1),
    GLBook_Date        char(10),
    GLBook_Voucher     varchar(25),
    GLBook_Description varchar(1024),
    PostType_Id        char(1),
    DR_Amount          numeric(18,2) not null default 0,
    CR_Amount          numeric(18,2) not null default 0,
    BudgetType_Id      char(1),
    Dep_Id             char(5),
    FundCenter_Id      char(4),
    Fund_Id            char(2),
    ProjectType_Id     char(2),
    User_Id            char(15),
    Chk                char(1) not null default ''
);

create table mis.GL_Book1_Item (
    GLBook_No      char(10) not null,
    GLBook_Count   int not null,
    Account_No     char(10),
    SubAcc_Id      char(6) not null default '',
    Description    varchar(255),
    DR_Amount      numeric(18,2) not null default 0,
    CR_Amount      numeric(18,2) not null default 0,
    P_Book         varchar(50),
    Refer_No       varchar(255),
    Remark         varchar(255),
    BudgetType_Id  char(1),
    Dep_Id         char(5),
    FundCenter_Id  char(4),
    Fund_Id        char(2),
    ProjectType_Id char(2),
    Chk            char(1) not null default '',
    primary key (GLBook_No, GLBook_Count)
);

-- Receipt book (RB); GLBook_No links the ledger entry made from it.
create table mis.GL_RBook1_Head (
    PSBook_No          char(10) not null primary key,
    GLBook_No          char(10),
    Budget_Year        char(4),
    Round_No           char(2),
    VCType1            char(2),
    VCType2            char(1),
    PSBook_Date        char(10),
    PSBook_Voucher     varchar(25),
    PSBook_Description varchar(1024),
    PostType_Id        char(1),
    Pay_Id             char(6),
    DR_Amount          numeric(18,2) not null default 0,
    CR_Amount          numeric(18,2) not null default 0,
    BudgetType_Id      char(1),
    Dep_Id             char(5),
    FundCenter_Id      char(4),
    Fund_Id            char(2),
    ProjectType_Id     char(2),
    User_Id            char(15),
    Chk                char(1) not null default ''
);

create table mis.GL_RBook1_Item (
    PSBook_No      char(10) not null,
    PSBook_Count   int not null,
    Account_No     char(10),
    SubAcc_Id      char(6) not null default '',
    Description    varchar(255),
    DR_Amount      numeric(18,2) not null default 0,
    CR_Amount      numeric(18,2) not null default 0,
    P_Book         varchar(50),
    Refer_No       varchar(255),
    Remark         varchar(255),
    BudgetType_Id  char(1),
    Dep_Id         char(5),
    FundCenter_Id  char(4),
    Fund_Id        char(2),
    ProjectType_Id char(2),
    Chk            char(1) not null default '',
    primary key (PSBook_No, PSBook_Count)
);

-- Payment book (PB), the same shape as the receipt book.
create table mis.GL_PBook1_Head (
    PSBook_No          char(10) not null primary key,
    GLBook_No          char(10),
    Budget_Year        char(4),
    Round_No           char(2),
    VCType1            char(2),
    VCType2            char(1),
    PSBook_Date        char(10),
    PSBook_Voucher     varchar(25),
    PSBook_Description varchar(1024),
    PostType_Id        char(1),
    Pay_Id             char(6),
    DR_Amount          numeric(18,2) not null default 0,
    CR_Amount          numeric(18,2) not null default 0,
    BudgetType_Id      char(1),
    Dep_Id             char(5),
    FundCenter_Id      char(4),
    Fund_Id            char(2),
    ProjectType_Id     char(2),
    User_Id            char(15),
    Chk                char(1) not null default ''
);

create table mis.GL_PBook1_Item (
    PSBook_No      char(10) not null,
    PSBook_Count   int not null,
    Account_No     char(10),
    SubAcc_Id      char(6) not null default '',
    Description    varchar(255),
    DR_Amount      numeric(18,2) not null default 0,
    CR_Amount      numeric(18,2) not null default 0,
    P_Book         varchar(50),
    Refer_No       varchar(255),
    Remark         varchar(255),
    BudgetType_Id  char(1),
    Dep_Id         char(5),
    FundCenter_Id  char(4),
    Fund_Id        char(2),
    ProjectType_Id char(2),
    Chk            char(1) not null default '',
    primary key (PSBook_No, PSBook_Count)
);

-- Bills of the revenue (GF) system, the data behind the views v_Bill_Item3 and v_Bill_Item4 that
-- Form_PostRevenue1 reads (no screen of this program writes it); "no" is the receipt number,
-- date_p yyyy-MM-dd.
create table mis.GF_Bill_Item (
    no         char(10) not null,
    rev_id     char(2),
    item       varchar(255),
    num        numeric(18,2) not null default 0,
    price      numeric(18,2) not null default 0,
    amount     numeric(18,2) not null default 0,
    link_to    varchar(50),
    chk        char(1) not null default '',
    term       varchar(10),
    tsc_no     varchar(20),
    oldid      varchar(20),
    date_p     char(10),
    amt        numeric(18,2) not null default 0,
    cust_name  varchar(255),
    bill_type  char(1),
    user_id    char(15),
    h_chk      char(1) not null default '',
    PayType_id char(2),
    Item_Type  char(1),
    Account_No char(10),
    SubAcc_Id  char(6) not null default '',
    AP_Id      char(6) not null default ''
);

create view mis.v_Bill_Item3 as
    select * from mis.GF_Bill_Item;

create view mis.v_Bill_Item4 as
    select a.*, b.Account_Name, b.SubAcc_Name, b.Refer_No
    from mis.GF_Bill_Item a
    left join mis.FA_SubAccountChart b on a.Account_No = b.Account_No and a.SubAcc_Id = b.SubAcc_Id;

-- Paid voucher items (VC_No such as 'ฎ.3/65', VC_Date dd/MM/yyyy), the data behind the views
-- v_VCPaid_Item and v_VCPay2_Item that Form_PostRevenue1 reads when government transfers are
-- posted as receipts (no screen of this program writes it).
create table mis.FA_VC_Item (
    VC_No          varchar(20) not null,
    VC_Date        char(10),
    Act_Id         char(12),
    PGI_Id         char(6),
    Account_No     char(10),
    Item           varchar(255),
    Amount         numeric(18,2) not null default 0,
    Advance_No     varchar(20),
    Advance_Amount numeric(18,2) not null default 0,
    Tax_Amount     numeric(18,2) not null default 0,
    Chk            char(1) not null default ''
);

create view mis.v_VCPaid_Item as
    select VC_No, VC_Date as Paid_Date, Act_Id, PGI_Id, Account_No, Item,
           Amount as Net_Amount, Advance_No as v_Advance_No, Advance_Amount as v_Advance_Amount,
           Tax_Amount as V_Tax_Amount, Chk as h_Chk
    from mis.FA_VC_Item;

create view mis.v_VCPay2_Item as
    select VC_No, VC_Date, Act_Id, PGI_Id, Account_No, Item as VC_Item,
           Amount as VC_Amount2, Advance_No, Advance_Amount, Tax_Amount, Chk as h_Chk
    from mis.FA_VC_Item;

-- ---------------------------------------------------------------- projects and activities

-- BudgetType_STT 1 ticks the budget box on the payment forms.
create table mis.FA_BudgetType (
    FA_Id           char(2) not null,
    BudgetType_Id   char(1) not null,
    BudgetType_Name varchar(255),
    BudgetType_STT  char(1) not null default '0',
    primary key (FA_Id, BudgetType_Id)
);

-- Project_Id = last 2 digits of the budget year + FA_Id + BudgetType_Id + 3-digit number.
create table mis.FA_Project (
    Project_Id    char(8) not null primary key,
    Project_Name  varchar(255),
    FA_Id         char(2),
    Budget_Year   char(4),
    BudgetType_Id char(1),
    CHK           char(1) not null default ''
);

create table mis.PaidSubType (
    PaidSubType_Id   char(2) not null primary key,
    PaidSubType_Name varchar(255)
);

-- Act_Id = Project_Id (8) + 2-character number + PaidSubType_Id (2).
create table mis.FA_Activity (
    Budget_Year     char(4),
    Act_Id          char(12) not null primary key,
    Act_Name        varchar(255),
    Project_Id      char(8),
    FA_Id           char(2),
    Dep_Id          char(5),
    Budget_Amt      numeric(18,2) not null default 0,
    Income_Amt      numeric(18,2) not null default 0,
    Resv_Amt        numeric(18,2) not null default 0,
    Paid_Amt        numeric(18,2) not null default 0,
    ChangeDue_Amt   numeric(18,2) not null default 0,
    TransferIn_Amt  numeric(18,2) not null default 0,
    TransferOut_Amt numeric(18,2) not null default 0,
    Remark          varchar(255),
    ScheduleMonth   char(12) not null default '000000000000',
    BudgetSubType   char(1),
    Plan_Amt1       numeric(18,2) not null default 0,
    Plan_Amt2       numeric(18,2) not null default 0,
    Plan_Amt3       numeric(18,2) not null default 0,
    Plan_Amt4       numeric(18,2) not null default 0,
    Chk             char(1) not null default ''
);

-- ---------------------------------------------------------------- procurement masters

-- Money categories; PaidSubType_Id picks the list for an activity (characters 11-12 of Act_Id).
create table mis.gf_Paid_GItem (
    PGI_ID         char(6) not null primary key,
    PGI_Name       varchar(255),
    PaidSubType_Id char(2)
);

-- The program also names the table mis.Paid_GItem.
create view mis.Paid_GItem as
    select * from mis.gf_Paid_GItem;

create table mis.gf_unit (
    unit_id   char(3) not null primary key,
    unit_name varchar(100)
);

create table mis.gf_GPSC (
    gpsc_id   char(8) not null primary key,
    GPSC_name varchar(255)
);

-- supp_id is the tax number (the program joins items to both supp_id and tax_no).
create table mis.gf_Supplier (
    supp_id      char(13) not null primary key,
    supp_name    varchar(255),
    tax_no       char(13),
    supp_type    char(1),
    supp_address varchar(255)
);

-- One row each: update statements have no where clause. CutPaid_No / runno1 hold the last number
-- used.
create table mis.FA_RunNo (
    Budget_Year char(4) not null,
    CutPaid_No  int not null default 0
);

create table mis.FA_PO_Runno (
    Byear  char(2) not null,
    runno1 int not null default 0,
    Dep_Id char(5)
);

-- ---------------------------------------------------------------- procurement (cut-off) requests

create table mis.FA_Buy_head (
    Budget_Year   char(4),
    CutPaid_No    char(8) not null primary key,
    CutPaid_Date  char(10),
    Act_Id        char(12),
    FA_Id         char(2),
    Dep_id        char(5),
    Buy_Name1     varchar(255),
    Buy_Name2     varchar(255),
    Buy_Type      char(1),
    Buy_Rem1      varchar(255),
    Buy_Rem2      varchar(255),
    PGI_ID        char(6),
    CutPaid_Order int not null default 0,
    Income_Amt    numeric(18,2) not null default 0,
    Paid_Amt      numeric(18,2) not null default 0,
    Balance_Amt   numeric(18,2) not null default 0,
    VAT_Rate      numeric(18,2) not null default 0,
    CS_Name1      varchar(255),
    CS_Name2      varchar(255),
    CS_Name3      varchar(255),
    CR_Name1      varchar(255),
    CR_Name2      varchar(255),
    CR_Name3      varchar(255),
    Budget_id     char(10),
    User_Id       char(15),
    Delete_Date   char(10),
    Delete_User   char(15),
    CHK           char(1) not null default ''
);

create table mis.FA_Buy_item (
    Budget_Year char(4),
    CutPaid_No  char(8) not null,
    item_no     int not null,
    Item        varchar(255),
    Unit_Id     char(3),
    GPSC_ID     char(8),
    Supp_Id     char(13),
    OldPrice    numeric(18,2) not null default 0,
    Price       numeric(18,2) not null default 0,
    Num         numeric(18,2) not null default 0,
    Total_Amt   numeric(18,2) not null default 0,
    chk         char(1) not null default '',
    primary key (CutPaid_No, item_no)
);

create table mis.FA_Buy_CSList (
    CutPaid_No char(8) not null,
    Item_Count int not null,
    CS_Id      char(13),
    CS_Name    varchar(255),
    primary key (CutPaid_No, Item_Count)
);

create table mis.FA_Buy_CRList (
    CutPaid_No char(8) not null,
    Item_Count int not null,
    CR_Id      char(13),
    CR_Name    varchar(255),
    primary key (CutPaid_No, Item_Count)
);

create table mis.FA_Buy_RV (
    CutPaid_No char(8) not null,
    Item_Count int not null,
    rv_type    char(2),
    rv_date    char(10),
    rv_no      varchar(50),
    rv_date2   char(10),
    chk        char(1) not null default '',
    primary key (CutPaid_No, Item_Count)
);

-- Payment requests (procurement-free), sharing the CutPaid_No counter with FA_Buy_head.
create table mis.FA_buy2_head (
    Budget_Year   char(4),
    CutPaid_No    char(8) not null primary key,
    CutPaid_Date  char(10),
    Dep_id        char(5),
    Act_Id        char(12),
    FA_Id         char(2),
    Buy_Name1     varchar(255),
    Buy_Type      char(1),
    Buy_Rem1      varchar(255),
    CutPaid_Order int not null default 0,
    Income_Amt    numeric(18,2) not null default 0,
    Paid_Amt      numeric(18,2) not null default 0,
    Balance_Amt   numeric(18,2) not null default 0,
    VAT_Rate      numeric(18,2) not null default 0,
    Budget_id     char(10),
    User_Id       char(15),
    Delete_Date   char(10),
    Delete_User   char(15),
    CHK           char(1) not null default ''
);

create table mis.FA_buy2_item (
    Budget_Year char(4),
    CutPaid_No  char(8) not null,
    item_no     int not null,
    ReferNo     varchar(50),
    ReferDate   char(10),
    Item        varchar(255),
    Unit_Id     char(3),
    GPSC_ID     char(8),
    Supp_Id     char(13),
    PGI_Id      char(6),
    Account_No  char(10),
    Price       numeric(18,2) not null default 0,
    Num         numeric(18,2) not null default 0,
    Total_Amt   numeric(18,2) not null default 0,
    chk         char(1) not null default '',
    primary key (CutPaid_No, item_no)
);

-- The paid record of a request (both kinds). FinanceChk 'B' = voucher made, Chk 'P' = paid.
create table mis.FA_ActivityPaid (
    Budget_Year  char(4),
    CutPaid_No   char(8) not null primary key,
    CutPaid_Date char(10),
    FA_Id        char(2),
    Act_Id       char(12),
    Item         varchar(255),
    Remark       varchar(255),
    ProcessType  char(1),
    PGI_ID       char(6),
    SC_ID        char(15),
    Income_Amt   numeric(18,2) not null default 0,
    Cut_Amt      numeric(18,2) not null default 0,
    Balance_Amt  numeric(18,2) not null default 0,
    Actual_Amt   numeric(18,2) not null default 0,
    User_ID      char(15),
    FinanceChk   char(1) not null default '',
    PlanChk      char(1) not null default '',
    Delete_Date  char(10),
    Delete_User  char(15),
    Chk          char(1) not null default ''
);

create table mis.FA_ActivityPaid2 (
    CutPaid_No  char(8) not null primary key,
    Post1_Date  char(10),
    Post1_Time  char(5),
    Post2_Date  char(10),
    Post2_Time  char(5),
    Post3_Date  char(10),
    Post3_Time  char(5),
    Post4_Date  char(10),
    Post4_Time  char(5),
    Post5_Date  char(10),
    Post5_Time  char(5),
    Post6_Date  char(10),
    Post6_Time  char(5),
    Post7_Date  char(10),
    Post7_Time  char(5),
    ReferB_No   varchar(20),
    Buy_Type    char(1),
    Refer_Plan  varchar(20),
    Refer_Resvr varchar(20),
    Vat_Type    char(1),
    Vat_Amount  numeric(18,2) not null default 0,
    ctrl_name   varchar(100),
    rv_type1    char(2),
    rv_date1    char(10),
    rv_no1      varchar(50),
    rv_date2    char(10),
    pay1_date   char(10)
);

-- Purchase orders; PO_No such as 'กท.01บส01650001'.
create table mis.FA_PO_Head (
    Budget_Year   char(4),
    CutPaid_No    char(8),
    PO_No         varchar(30) not null primary key,
    PO_Date       char(10),
    PO_Type       char(1),
    Supp_Id       char(13),
    Supp_Type     char(1),
    PO_Name1      varchar(255),
    PO_Name2      varchar(255),
    PO_Department varchar(255),
    PO_DueDate    char(10),
    PGI_Id        char(6),
    VAT_Rate      numeric(18,2) not null default 0,
    Tax_Amt       numeric(18,2) not null default 0,
    Total_Amt     numeric(18,2) not null default 0,
    GF_PO_Type    char(1),
    GF_PO_BuyType char(1),
    Fund_Id       char(2),
    Budget_Id     char(10),
    Func_Id       char(10),
    Account_No    char(10),
    Acc_No        varchar(30),
    Acc_Name      varchar(255),
    Acc_Bank      varchar(100),
    GF_PO_No      varchar(20),
    User_Id       char(15),
    chk           char(1) not null default ''
);

create table mis.FA_PO_Item (
    PO_No     varchar(30) not null,
    item_no   int not null,
    PO_Item   varchar(255),
    Unit_Id   char(3),
    GPSC_Id   char(8),
    Price     numeric(18,2) not null default 0,
    Num       numeric(18,2) not null default 0,
    Total_Amt numeric(18,2) not null default 0,
    chk       char(1) not null default '',
    primary key (PO_No, item_no)
);

-- ================================================================ seed data

insert into mis.gf_ProData (gf1_version) values ('0.003');

insert into mis.FA_FundAccount (FA_Id, FA_Name) values
    ('01', 'เงินรายได้และผลประโยชน์จากทรัพย์สิน'),
    ('02', 'กองทุนสวัสดิการและพัฒนาวิชาการพนักงาน');

insert into mis.gf_Operator (user_id, user_password, user_name, user_position, user_right, user_department, FA_Id) values
    ('ADMIN', '1234', 'ผู้ดูแลระบบ', 'หัวหน้างานการเงินและบัญชี', 'A', '01000', '01'),
    ('CLERK', '5678', 'เจ้าหน้าที่การเงิน', 'เจ้าหน้าที่การเงินและบัญชี', 'U', '01000', '01');

insert into mis.Department (Dep_Id, Dep_Name) values
    ('01000', 'สำนักงานอธิการบดี'),
    ('01100', 'งานการเงินและบัญชี'),
    ('02000', 'คณะครุศาสตร์'),
    ('03000', 'คณะมนุษยศาสตร์และสังคมศาสตร์'),
    ('04000', 'คณะวิทยาศาสตร์และเทคโนโลยี');

insert into mis.Fund (Fund_Id, Fund_Name) values
    ('10', 'กองทุนทั่วไป'),
    ('11', 'กองทุนเพื่อการศึกษา'),
    ('20', 'กองทุนวิจัย'),
    ('30', 'กองทุนบริการวิชาการ');

insert into mis.Payment1 (Pay_Id, Pay_Name, Acc_Name, BAccount_No, Bank_Id, Account_No, GFMIS_Code, Remark, Cheque_Pay, Pay_Type) values
    ('000000', 'เงินสด', 'เงินสด', '-', '000', '1101010101', '', 'รับเป็นเงินสด', '0', '1'),
    ('006018', 'ธนาคารกรุงไทย ออมทรัพย์', 'เงินรายได้สถาบันตัวอย่าง', '981-0-12345-6', '006', '1101030102', '006018', 'โอนเข้าบัญชีออมทรัพย์', '0', '2'),
    ('002002', 'ธนาคารกรุงเทพ กระแสรายวัน', 'เงินรายได้สถาบันตัวอย่าง', '101-3-54321-0', '002', '1101030101', '002002', 'นำฝากบัญชีกระแสรายวัน', '1', '2');

insert into mis.RunNo2 (Budget_Year, Run_Id, Run_Name, Run_No1) values
    ('2565', 'RB', 'ทะเบียนรับเงิน', 2),
    ('2565', 'PB', 'ทะเบียนจ่ายเงิน', 2),
    ('2565', 'RE', 'สมุดรายวันรับ', 2),
    ('2565', 'PP', 'สมุดรายวันจ่าย', 2),
    ('2565', 'JV', 'สมุดรายวันทั่วไป', 2),
    ('2565', 'JR', 'สมุดรายวันทั่วไป (ปรับปรุง)', 1),
    ('2565', 'OO', 'สมุดรายวันอื่นๆ', 1);

insert into mis.FA_SubAccountChart (Account_No, Account_Name, SubAcc_Id, SubAcc_Name, Refer_No, chk_item) values
    ('1101010101', 'เงินสด', '', '', '', '1'),
    ('1101030101', 'เงินฝากธนาคาร - กระแสรายวัน', '', '', '', '1'),
    ('1101030101', 'เงินฝากธนาคาร - กระแสรายวัน', '002002', 'ธนาคารกรุงเทพ กระแสรายวัน', '101-3-54321-0', '1'),
    ('1101030102', 'เงินฝากธนาคาร - ออมทรัพย์', '', '', '', '1'),
    ('1101030102', 'เงินฝากธนาคาร - ออมทรัพย์', '006018', 'ธนาคารกรุงไทย ออมทรัพย์', '981-0-12345-6', '1'),
    ('1102010102', 'ลูกหนี้เงินยืมนอกงบประมาณ', '', '', '', '1'),
    ('2101010101', 'เจ้าหนี้การค้า', '', '', '', '1'),
    ('2111020199', 'เงินรับฝากอื่น', '', '', '', '1'),
    ('2111020199', 'เงินรับฝากอื่น', '201001', 'เงินประกันหอพักนักศึกษา', '', '1'),
    ('3102010101', 'รายได้สูง(ต่ำ)กว่าค่าใช้จ่ายสะสม', '', '', '', '1'),
    ('4301020107', 'รายได้ค่าธรรมเนียมการศึกษา', '', '', '', '1'),
    ('4301020107', 'รายได้ค่าธรรมเนียมการศึกษา', '401010', 'ค่าบำรุงการศึกษา', '', '1'),
    ('4301020107', 'รายได้ค่าธรรมเนียมการศึกษา', '401011', 'ค่าลงทะเบียน', '', '1'),
    ('4301020107', 'รายได้ค่าธรรมเนียมการศึกษา', '401012', 'ค่าธรรมเนียมการสอบ', '', '1'),
    ('4301020107', 'รายได้ค่าธรรมเนียมการศึกษา', '401013', 'ค่าบำรุงห้องสมุด', '', '1'),
    ('4303010101', 'รายได้ค่าเช่าอาคารและสถานที่', '', '', '', '1'),
    ('4303010101', 'รายได้ค่าเช่าอาคารและสถานที่', '401020', 'ค่าเช่าหอพักนักศึกษา', '', '1'),
    ('4303010101', 'รายได้ค่าเช่าอาคารและสถานที่', '401021', 'ค่าเช่าพื้นที่', '', '1'),
    ('4303010101', 'รายได้ค่าเช่าอาคารและสถานที่', '401022', 'ค่าบริการสาธารณูปโภค', '', '1'),
    ('4307010103', 'TR - หน่วยงานรับเงินงบบุคลากรจากรัฐบาล', '', '', '', '1'),
    ('4307010104', 'TR - หน่วยงานรับเงินงบลงทุนจากรัฐบาล', '', '', '', '1'),
    ('4307010105', 'TR - หน่วยงานรับเงินงบดำเนินงานจากรัฐบาล', '', '', '', '1'),
    ('4313010199', 'รายได้อื่น', '', '', '', '1'),
    ('4313010199', 'รายได้อื่น', '421020', 'รายได้เบ็ดเตล็ด', '', '1'),
    ('5101010113', 'ค่าจ้างชั่วคราว', '', '', '', '1'),
    ('5104010104', 'ค่าวัสดุสำนักงาน', '', '', '', '1'),
    ('5104020101', 'ค่าไฟฟ้า', '', '', '', '1');

-- Ledger: two entries of budget year 2564 and three of 2565 (01/10/2564 - 30/09/2565), balanced.
insert into mis.GL_Book1_Head (GLBook_No, Budget_Year, Round_No, VCType1, VCType2, GLBook_Date, GLBook_Voucher, GLBook_Description, PostType_Id, DR_Amount, CR_Amount, BudgetType_Id, Dep_Id, FundCenter_Id, Fund_Id, ProjectType_Id, User_Id, Chk) values
    ('64RE000001', '2564', '00', 'RE', '1', '15/08/2564', 'บร.1001', 'รับค่าบำรุงการศึกษา ภาคฤดูร้อน', '1', 50000, 50000, '1', '00000', '0000', '10', '', 'ADMIN', ''),
    ('64PP000001', '2564', '00', 'PP', '2', '20/09/2564', 'ฎ.88/64', 'จ่ายค่าวัสดุสำนักงาน', '1', 12000, 12000, '1', '00000', '0000', '10', '', 'ADMIN', ''),
    ('65RE000001', '2565', '00', 'RE', '1', '05/11/2564', 'บร.2001-บร.2003', 'รับค่าลงทะเบียนและค่าเช่าหอพัก', '1', 35500, 35500, '1', '00000', '0000', '10', '', 'ADMIN', ''),
    ('65PP000001', '2565', '00', 'PP', '2', '10/01/2565', 'ฎ.12/65', 'จ่ายค่าไฟฟ้า เดือนธันวาคม 2564', '1', 8250, 8250, '1', '00000', '0000', '10', '', 'ADMIN', ''),
    ('65JV000001', '2565', '00', 'JV', '3', '15/03/2565', 'บย.5/65', 'จ่ายเงินยืมทดรองราชการ', '1', 5000, 5000, '1', '00000', '0000', '10', '', 'ADMIN', '');

insert into mis.GL_Book1_Item (GLBook_No, GLBook_Count, Account_No, SubAcc_Id, Description, DR_Amount, CR_Amount, P_Book, Refer_No, Remark, BudgetType_Id, Dep_Id, FundCenter_Id, Fund_Id, ProjectType_Id, Chk) values
    ('64RE000001', 0, '1101010101', '', 'เงินสด', 50000, 0, '', '', '', '1', '00000', '0000', '10', '', ''),
    ('64RE000001', 1, '4301020107', '401010', 'ค่าบำรุงการศึกษา', 0, 50000, '', 'บร.1001', '', '1', '01000', '0000', '10', '', ''),
    ('64PP000001', 0, '5104010104', '', 'ค่าวัสดุสำนักงาน', 12000, 0, '', '', '', '1', '01000', '0000', '10', '', ''),
    ('64PP000001', 1, '1101010101', '', 'เงินสด', 0, 12000, '', '', '', '1', '00000', '0000', '10', '', ''),
    ('65RE000001', 0, '1101030102', '006018', 'เงินรายได้สถาบันตัวอย่าง', 35500, 0, '', '', '', '1', '00000', '0000', '10', '', ''),
    ('65RE000001', 1, '4301020107', '401011', 'ค่าลงทะเบียน', 0, 30000, '', 'บร.2001,บร.2002', '', '1', '02000', '0000', '10', '', ''),
    ('65RE000001', 2, '4303010101', '401020', 'ค่าเช่าหอพักนักศึกษา', 0, 5500, '', 'บร.2003', '', '1', '01000', '0000', '10', '', ''),
    ('65PP000001', 0, '5104020101', '', 'ค่าไฟฟ้า', 8250, 0, '', '', '', '1', '01000', '0000', '10', '', ''),
    ('65PP000001', 1, '1101030102', '006018', 'ธนาคารกรุงไทย ออมทรัพย์', 0, 8250, '', '', '', '1', '00000', '0000', '10', '', ''),
    ('65JV000001', 0, '1102010102', '', 'ลูกหนี้เงินยืมนอกงบประมาณ', 5000, 0, '', '', 'นายสมชาย ใจดี', '1', '01000', '0000', '10', '', ''),
    ('65JV000001', 1, '1101010101', '', 'เงินสด', 0, 5000, '', '', '', '1', '00000', '0000', '10', '', '');

-- The receipt behind 65RE000001 and the payment behind 65PP000001.
insert into mis.GL_RBook1_Head (PSBook_No, GLBook_No, Budget_Year, Round_No, VCType1, VCType2, PSBook_Date, PSBook_Voucher, PSBook_Description, PostType_Id, Pay_Id, DR_Amount, CR_Amount, BudgetType_Id, Dep_Id, FundCenter_Id, Fund_Id, ProjectType_Id, User_Id, Chk) values
    ('65RB000001', '65RE000001', '2565', '00', 'RE', '1', '05/11/2564', 'บร.2001-บร.2003', 'รับค่าลงทะเบียนและค่าเช่าหอพัก', '0', '006018', 35500, 35500, '1', '00000', '0000', '10', '', 'ADMIN', '');

insert into mis.GL_RBook1_Item (PSBook_No, PSBook_Count, Account_No, SubAcc_Id, Description, DR_Amount, CR_Amount, P_Book, Refer_No, Remark, BudgetType_Id, Dep_Id, FundCenter_Id, Fund_Id, ProjectType_Id, Chk) values
    ('65RB000001', 1, '4301020107', '401011', 'ค่าลงทะเบียน', 0, 30000, '', 'บร.2001,บร.2002', '', '1', '02000', '0000', '10', '', ''),
    ('65RB000001', 2, '4303010101', '401020', 'ค่าเช่าหอพักนักศึกษา', 0, 5500, '', 'บร.2003', '', '1', '01000', '0000', '10', '', '');

insert into mis.GL_PBook1_Head (PSBook_No, GLBook_No, Budget_Year, Round_No, VCType1, VCType2, PSBook_Date, PSBook_Voucher, PSBook_Description, PostType_Id, Pay_Id, DR_Amount, CR_Amount, BudgetType_Id, Dep_Id, FundCenter_Id, Fund_Id, ProjectType_Id, User_Id, Chk) values
    ('65PB000001', '65PP000001', '2565', '00', 'PP', '2', '10/01/2565', 'ฎ.12/65', 'จ่ายค่าไฟฟ้า เดือนธันวาคม 2564', '0', '006018', 8250, 8250, '1', '00000', '0000', '10', '', 'ADMIN', '');

insert into mis.GL_PBook1_Item (PSBook_No, PSBook_Count, Account_No, SubAcc_Id, Description, DR_Amount, CR_Amount, P_Book, Refer_No, Remark, BudgetType_Id, Dep_Id, FundCenter_Id, Fund_Id, ProjectType_Id, Chk) values
    ('65PB000001', 1, '5104020101', '', 'ค่าไฟฟ้า', 8250, 0, '', 'ฎ.12/65', '', '1', '01000', '0000', '10', '', '');

insert into mis.FA_BudgetType (FA_Id, BudgetType_Id, BudgetType_Name, BudgetType_STT) values
    ('01', '1', 'เงินงบประมาณแผ่นดิน', '1'),
    ('01', '2', 'เงินรายได้', '0'),
    ('01', '3', 'เงินนอกงบประมาณ (เงินรับฝาก)', '0');

insert into mis.FA_Project (Project_Id, Project_Name, FA_Id, Budget_Year, BudgetType_Id, CHK) values
    ('65011001', 'โครงการพัฒนาระบบบริหารการเงินและบัญชี', '01', '2565', '1', '');

insert into mis.PaidSubType (PaidSubType_Id, PaidSubType_Name) values
    ('10', 'งบบุคลากร'),
    ('21', 'ค่าตอบแทน'),
    ('22', 'ค่าใช้สอย'),
    ('23', 'ค่าวัสดุ'),
    ('24', 'ค่าสาธารณูปโภค'),
    ('31', 'ครุภัณฑ์'),
    ('32', 'ที่ดินและสิ่งก่อสร้าง'),
    ('40', 'งบเงินอุดหนุน'),
    ('50', 'งบรายจ่ายอื่น');

insert into mis.FA_Activity (Budget_Year, Act_Id, Act_Name, Project_Id, FA_Id, Dep_Id, Budget_Amt, Remark, ScheduleMonth, BudgetSubType, Plan_Amt1, Plan_Amt2, Plan_Amt3, Plan_Amt4, Chk) values
    ('2565', '650110010122', 'จัดอบรมเชิงปฏิบัติการระบบบัญชี', '65011001', '01', '01000', 150000, 'ไตรมาส 2', '000111000000', '', 0, 150000, 0, 0, ''),
    ('2565', '650110010223', 'จัดซื้อวัสดุสำนักงาน', '65011001', '01', '01000', 50000, '', '111111111111', '', 12500, 12500, 12500, 12500, ''),
    ('2565', '650110010331', 'จัดซื้อครุภัณฑ์คอมพิวเตอร์', '65011001', '01', '01000', 120000, '', '000000111000', '', 0, 0, 120000, 0, '');

insert into mis.gf_Paid_GItem (PGI_ID, PGI_Name, PaidSubType_Id) values
    ('212001', 'ค่าจ้างเหมาบริการ', '22'),
    ('212002', 'ค่าซ่อมแซมและบำรุงรักษา', '22'),
    ('213001', 'วัสดุสำนักงาน', '23'),
    ('213002', 'วัสดุคอมพิวเตอร์', '23'),
    ('311001', 'ครุภัณฑ์สำนักงาน', '31'),
    ('311002', 'ครุภัณฑ์คอมพิวเตอร์', '31'),
    ('321001', 'ค่าปรับปรุงอาคาร', '32');

insert into mis.gf_unit (unit_id, unit_name) values
    ('001', 'ชิ้น'),
    ('002', 'อัน'),
    ('003', 'ชุด'),
    ('004', 'เครื่อง'),
    ('005', 'รีม'),
    ('006', 'กล่อง'),
    ('007', 'งาน');

insert into mis.gf_GPSC (gpsc_id, GPSC_name) values
    ('44121701', 'ปากกาลูกลื่น'),
    ('14111507', 'กระดาษถ่ายเอกสาร'),
    ('44122011', 'แฟ้มเอกสาร'),
    ('43211503', 'เครื่องคอมพิวเตอร์โน้ตบุ๊ก'),
    ('72101507', 'บริการซ่อมบำรุงอาคาร');

insert into mis.gf_Supplier (supp_id, supp_name, tax_no, supp_type, supp_address) values
    ('0105551012345', 'บริษัท ไทยเครื่องเขียน จำกัด', '0105551012345', '2', '99 ถนนพหลโยธิน แขวงสามเสนใน เขตพญาไท กรุงเทพมหานคร 10400'),
    ('0105560098765', 'บริษัท คอมพิวเตอร์สยาม จำกัด', '0105560098765', '2', '12/3 ถนนเพชรบุรี แขวงถนนเพชรบุรี เขตราชเทวี กรุงเทพมหานคร 10400'),
    ('3100500123456', 'นายประเสริฐ ศรีสุข', '3100500123456', '1', '45 หมู่ 2 ตำบลบางกระสอ อำเภอเมือง จังหวัดนนทบุรี 11000'),
    ('3100600654321', 'นางสาววันเพ็ญ แก้วมณี', '3100600654321', '1', '8 ถนนงามวงศ์วาน ตำบลบางเขน อำเภอเมือง จังหวัดนนทบุรี 11000');

insert into mis.FA_RunNo (Budget_Year, CutPaid_No) values ('2565', 0);

insert into mis.FA_PO_Runno (Byear, runno1, Dep_Id) values ('65', 0, '01000');

-- Paid vouchers of 15/03/2565 (government budget), posted as receipts by budget type 1.
insert into mis.FA_VC_Item (VC_No, VC_Date, Act_Id, PGI_Id, Account_No, Item, Amount, Advance_No, Advance_Amount, Tax_Amount, Chk) values
    ('ฎ.3/65', '15/03/2565', '650110010122', '212001', '5104010104', 'ค่าจ้างเหมาจัดอบรม', 4455, '', 0, 45, ''),
    ('ฎ.12/65', '15/03/2565', '650110010223', '213001', '5104010104', 'ค่าวัสดุสำนักงาน', 2140, '', 0, 0, '');
