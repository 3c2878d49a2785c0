-- Sample data for the example start and the tests: two families, four schemes, six policies.
INSERT INTO Client VALUES
	('C001', 'Asha Rao', 'F01', 'ABCPR1234K', 'asha@example.com', '12 MG Road', 'Bengaluru', '560001'),
	('C002', 'Vikram Rao', 'F01', 'ABCPR5678L', '', '12 MG Road', 'Bengaluru', '560001'),
	('C003', 'Meera Iyer', 'F02', 'BCDPI2345M', 'meera@example.com', '4 Marine Drive', 'Mumbai', '400002'),
	('C004', 'Ravi Iyer', 'F02', 'BCDPI6789N', 'ravi@example.com', NULL, 'Mumbai', '400002');

INSERT INTO Scheme VALUES
	('S01', 'Alpha Bluechip Fund', 'Alpha AMC', 'Equity', 'Large Cap', 0),
	('S02', 'Beta Tax Saver Fund', 'Beta AMC', 'Equity', 'ELSS', 1),
	('S03', 'Gamma Income Fund', 'Gamma AMC', 'Debt', 'Short Duration', 0),
	('S04', 'Alpha Liquid Fund', 'Alpha AMC', 'Debt', 'Liquid', 0);

INSERT INTO SchemeNav VALUES
	('S01', '2025-12-31', 50), ('S01', '2026-06-30', 55),
	('S02', '2025-03-31', 28), ('S02', '2025-12-31', 30), ('S02', '2026-06-30', 32),
	('S03', '2025-12-31', 20), ('S03', '2026-06-30', 21),
	('S04', '2025-12-31', 1000), ('S04', '2026-06-30', 1010);

INSERT INTO Folio VALUES
	('F001', 'C001', 'Retirement'), ('F002', 'C001', 'Child Education'), ('F005', 'C001', 'Child Education'),
	('F003', 'C002', 'Retirement'), ('F004', 'C003', 'Wealth');

INSERT INTO MFTransaction (FolioNo, SchemeCode, TranDate, TranType, Units, Amount) VALUES
	('F001', 'S01', '2023-01-10', 'Purchase', 200, 8000),
	('F001', 'S01', '2024-09-10', 'Purchase', 100, 4500),
	('F001', 'S01', '2025-01-05', 'SIP', 20, 1000),
	('F001', 'S01', '2025-02-05', 'SIP', 25, 1000),
	('F001', 'S01', '2025-03-10', 'Redemption', -250, -12500),
	('F002', 'S02', '2022-04-01', 'Purchase', 100, 2000),
	('F002', 'S02', '2024-04-01', 'Purchase', 100, 2500),
	('F005', 'S03', '2025-06-15', 'Purchase', 500, 10000),
	('F005', 'S03', '2025-08-15', 'SIP', 25, 500),
	('F003', 'S04', '2025-07-01', 'Purchase', 10, 10000),
	('F003', 'S04', '2025-10-01', 'Redemption', -5, -5025),
	('F004', 'S01', '2024-05-20', 'Purchase', 100, 4000);

INSERT INTO Product VALUES
	('P01', 'Secure Life', 'Secure Term Plan', 'Term', 18, 60, 2500000, 'Pure protection cover'),
	('P02', 'Secure Life', 'Secure Endowment Plan', 'Endowment', 18, 55, 200000, 'Savings with cover and maturity benefit'),
	('P03', 'Secure Life', 'Secure Wealth ULIP', 'ULIP', 18, 60, 300000, 'Market-linked funds with cover'),
	('P04', 'Bright Insurance', 'Bright MoneyBack Plan', 'MoneyBack', 18, 50, 100000, 'Survival benefits with a maturity sum');

INSERT INTO Policy VALUES
	('POL1', 'C001', 'P02', 500000, 25000, 2, '2020-03-15', 10, 15, 750000, '2026-09-15'),
	('POL2', 'C001', 'P01', 5000000, 12000, 1, '2018-07-01', 20, 20, 0, '2026-07-01'),
	('POL3', 'C001', 'P03', 600000, 5000, 12, '2024-01-10', 5, 10, 0, '2025-11-10'),
	('POL4', 'C003', 'P04', 400000, 40000, 1, '2010-05-01', 5, 15, 300000, '2015-05-01'),
	('POL5', 'C003', 'P02', 250000, 10000, 4, '2016-02-01', 5, 12, 200000, '2021-02-01'),
	('POL6', 'C002', 'P01', 3000000, 8000, 1, '2021-03-20', 10, 10, 0, '2026-03-20');

INSERT INTO UlipFund VALUES
	('UF1', 'Secure Life', 'Secure Equity Fund', 'Equity'),
	('UF2', 'Secure Life', 'Secure Debt Fund', 'Debt');

INSERT INTO UlipNav VALUES
	('UF1', '2025-12-31', 15), ('UF1', '2026-06-30', 16),
	('UF2', '2025-12-31', 11), ('UF2', '2026-06-30', 11.5);

INSERT INTO UlipTransaction (PolicyNo, FundCode, TranDate, TranType, Units, Amount) VALUES
	('POL3', 'UF1', '2024-01-10', 'Allocation', 300, 4500),
	('POL3', 'UF2', '2024-01-10', 'Allocation', 100, 1000),
	('POL3', 'UF1', '2024-02-10', 'Charge', -10, -150),
	('POL3', 'UF1', '2024-02-10', 'Allocation', 200, 3000);
