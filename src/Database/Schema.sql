-- The reports' tables and views, for SQLite. Dates are TEXT yyyy-MM-dd; a date moved by months or
-- years past the end of a shorter month falls on its last day ('floor'), not in the next month.
CREATE TABLE Client (ClientCode TEXT PRIMARY KEY, ClientName TEXT, FamilyCode TEXT, PAN TEXT, Email TEXT, Address TEXT, City TEXT, PinCode TEXT);
CREATE TABLE Scheme (SchemeCode TEXT PRIMARY KEY, SchemeName TEXT, AMCName TEXT, AssetClass TEXT, Category TEXT, IsELSS INTEGER);
CREATE TABLE SchemeNav (SchemeCode TEXT, NavDate TEXT, Nav REAL);
CREATE TABLE Folio (FolioNo TEXT PRIMARY KEY, ClientCode TEXT, Goal TEXT);
CREATE TABLE MFTransaction (TranId INTEGER PRIMARY KEY, FolioNo TEXT, SchemeCode TEXT, TranDate TEXT, TranType TEXT, Units REAL, Amount REAL);
CREATE TABLE Product (ProductCode TEXT PRIMARY KEY, InsurerName TEXT, ProductName TEXT, PlanType TEXT, MinEntryAge INTEGER, MaxEntryAge INTEGER, MinSumAssured REAL, Features TEXT);
CREATE TABLE Policy (PolicyNo TEXT PRIMARY KEY, ClientCode TEXT, ProductCode TEXT, SumAssured REAL, Premium REAL, PremiumFrequency INTEGER, CommencementDate TEXT, PremiumPayingTerm INTEGER, PolicyTerm INTEGER, MaturityAmount REAL, NextDueDate TEXT);
CREATE TABLE UlipFund (FundCode TEXT PRIMARY KEY, InsurerName TEXT, FundName TEXT, FundType TEXT);
CREATE TABLE UlipNav (FundCode TEXT, NavDate TEXT, Nav REAL);
CREATE TABLE UlipTransaction (TranId INTEGER PRIMARY KEY, PolicyNo TEXT, FundCode TEXT, TranDate TEXT, TranType TEXT, Units REAL, Amount REAL);

CREATE VIEW vw_Holding AS
SELECT f.ClientCode, f.Goal, t.FolioNo, s.SchemeCode, s.SchemeName, s.AMCName, s.AssetClass, s.Category,
	ROUND(SUM(t.Units), 4) AS Units, ROUND(SUM(t.Amount), 2) AS NetInvested, n.NavDate, n.Nav,
	ROUND(SUM(t.Units) * n.Nav, 2) AS CurrentValue
FROM MFTransaction t
JOIN Folio f ON f.FolioNo = t.FolioNo
JOIN Scheme s ON s.SchemeCode = t.SchemeCode
LEFT JOIN SchemeNav n ON n.SchemeCode = t.SchemeCode AND n.NavDate = (SELECT MAX(NavDate) FROM SchemeNav WHERE SchemeCode = t.SchemeCode)
GROUP BY t.FolioNo, t.SchemeCode
HAVING ROUND(SUM(t.Units), 4) > 0;

CREATE VIEW vw_Policy AS
SELECT p.*, r.InsurerName, r.ProductName, r.PlanType, p.Premium * p.PremiumFrequency AS AnnualPremium,
	date(p.CommencementDate, '+' || p.PremiumPayingTerm || ' years', 'floor') AS PremiumEndDate,
	date(p.CommencementDate, '+' || p.PolicyTerm || ' years', 'floor') AS MaturityDate
FROM Policy p
JOIN Product r ON r.ProductCode = p.ProductCode;

CREATE VIEW vw_PremiumDue AS
WITH RECURSIVE Installment (PolicyNo, InstallmentNo) AS (
	SELECT PolicyNo, 0 FROM Policy WHERE PremiumPayingTerm * PremiumFrequency > 0
	UNION ALL
	SELECT i.PolicyNo, i.InstallmentNo + 1 FROM Installment i JOIN Policy p ON p.PolicyNo = i.PolicyNo
	WHERE i.InstallmentNo + 1 < p.PremiumPayingTerm * p.PremiumFrequency
)
SELECT p.PolicyNo, p.ClientCode, i.InstallmentNo,
	date(p.CommencementDate, '+' || (i.InstallmentNo * 12 / p.PremiumFrequency) || ' months', 'floor') AS DueDate, p.Premium
FROM Installment i
JOIN Policy p ON p.PolicyNo = i.PolicyNo;

CREATE VIEW vw_CashFlow AS
SELECT PolicyNo, ClientCode, DueDate AS FlowDate, 'Premium' AS FlowType, -Premium AS Amount FROM vw_PremiumDue
UNION ALL
SELECT PolicyNo, ClientCode, MaturityDate, 'Maturity', MaturityAmount FROM vw_Policy WHERE MaturityAmount > 0;
