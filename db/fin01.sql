-- ElreLix: database fin01, the billing system (PostgreSQL originally) read through DB_FIN01_WS by
-- Form_PostRevenue1.LoadBill5/LoadBill6. Its SQL names the tables without a schema, so they live in
-- public. Load into an empty database with psql -v ON_ERROR_STOP=1 -f.
-- bill_date is yyyy-MM-dd in the Buddhist year (Naga_Function.ConvDate of the posting date).

create table bill_head (
    bill_no      char(10) not null primary key,
    bill_date    char(10),
    bill_time    char(8),
    cust_id      varchar(20),
    cust_name    varchar(255),
    cust_address varchar(255),
    bill_type    char(1),
    std_type_id  char(2),
    faculty_id   char(1),
    paid_type_id char(2),
    chk          char(1) not null default ''
);

create table bill_item (
    bill_no     char(10) not null,
    item_count  int not null,
    item_id     char(2),
    item_name   varchar(255),
    item_price  numeric(18,2) not null default 0,
    item_num    numeric(18,2) not null default 0,
    item_amount numeric(18,2) not null default 0,
    item_refer  varchar(100),
    primary key (bill_no, item_count)
);

-- Which account and sub-account a bill item (rev_id) of a bill type posts to.
create table mapping_bill (
    bill_type  char(1) not null,
    rev_id     char(2) not null,
    item_type  char(1),
    account_no char(10),
    subacc_id  char(6) not null default '',
    primary key (bill_type, rev_id)
);

create table subaccountchart (
    account_no   char(10) not null,
    account_name varchar(255),
    subacc_id    char(6) not null default '',
    subacc_name  varchar(255),
    refer_no     varchar(50) not null default '',
    chk_item     char(1) not null default '1',
    primary key (account_no, subacc_id)
);

create view v_subaccountchart as
    select account_no, account_name, subacc_id, subacc_name, refer_no, chk_item
    from subaccountchart;

-- ================================================================ seed data

insert into subaccountchart (account_no, account_name, subacc_id, subacc_name, refer_no) values
    ('4301020107', 'รายได้ค่าธรรมเนียมการศึกษา', '401010', 'ค่าบำรุงการศึกษา', ''),
    ('4301020107', 'รายได้ค่าธรรมเนียมการศึกษา', '401011', 'ค่าลงทะเบียน', ''),
    ('4301020107', 'รายได้ค่าธรรมเนียมการศึกษา', '401013', 'ค่าบำรุงห้องสมุด', ''),
    ('4303010101', 'รายได้ค่าเช่าอาคารและสถานที่', '401020', 'ค่าเช่าหอพักนักศึกษา', ''),
    ('2111020199', 'เงินรับฝากอื่น', '201001', 'เงินประกันหอพักนักศึกษา', '');

insert into mapping_bill (bill_type, rev_id, item_type, account_no, subacc_id) values
    ('1', '01', '1', '4301020107', '401010'),
    ('1', '02', '1', '4301020107', '401011'),
    ('1', '03', '1', '4301020107', '401013'),
    ('1', '50', '1', '4303010101', '401020'),
    ('1', '51', '2', '2111020199', '201001');

-- Bills of 15/03/2565: paid type 00 (cash, Pay_Id 000000) and 01 (bank transfer, Pay_Id 006018);
-- 6503150004 is cancelled.
insert into bill_head (bill_no, bill_date, bill_time, cust_id, cust_name, cust_address, bill_type, std_type_id, faculty_id, paid_type_id, chk) values
    ('6503150001', '2565-03-15', '09:12:05', '6411001001', 'นายสมชาย ใจดี', '12 ถนนประชาราษฎร์ จังหวัดนนทบุรี', '1', '01', '2', '00', ''),
    ('6503150002', '2565-03-15', '10:40:31', '6411002017', 'นางสาวสุดา รักเรียน', '7 หมู่ 3 ตำบลบางรักพัฒนา จังหวัดนนทบุรี', '1', '01', '1', '02', ''),
    ('6503150003', '2565-03-15', '11:05:48', '6511004022', 'นายวิชัย มั่นคง', '88 ถนนรัตนาธิเบศร์ จังหวัดนนทบุรี', '1', '01', '4', '01', ''),
    ('6503150004', '2565-03-15', '13:20:10', '6411001001', 'นายสมชาย ใจดี', '12 ถนนประชาราษฎร์ จังหวัดนนทบุรี', '1', '01', '2', '00', 'X');

insert into bill_item (bill_no, item_count, item_id, item_name, item_price, item_num, item_amount, item_refer) values
    ('6503150001', 1, '01', 'ค่าบำรุงการศึกษา', 3000, 1, 3000, ''),
    ('6503150001', 2, '02', 'ค่าลงทะเบียน', 2500, 1, 2500, ''),
    ('6503150002', 1, '01', 'ค่าบำรุงการศึกษา', 3000, 1, 3000, ''),
    ('6503150002', 2, '50', 'ค่าเช่าหอพักนักศึกษา', 4500, 1, 4500, 'ห้อง 305'),
    ('6503150002', 3, '51', 'เงินประกันหอพักนักศึกษา', 1500, 1, 1500, 'ห้อง 305'),
    ('6503150003', 1, '02', 'ค่าลงทะเบียน', 2500, 1, 2500, ''),
    ('6503150003', 2, '03', 'ค่าบำรุงห้องสมุด', 300, 1, 300, ''),
    ('6503150004', 1, '01', 'ค่าบำรุงการศึกษา', 3000, 1, 3000, '');
