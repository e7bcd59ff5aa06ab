-- The stored procedures the program calls through the [Function] methods of
-- SharedDLL.SharedDatabaseDataContext, run batch by batch (split at GO) when the database is
-- made (CreateDataBase) and again on update (csUpdateSpSQl), hence CREATE OR ALTER. Each result
-- set is typed by the @Result table variable, whose columns are the result class's mapped
-- members. A list procedure's @myStartRow is the pager's page index (from 1) and @myPageSize
-- its rows a page; no page size returns every row.
-- Amounts: a detail's Debtor/Creditor amount is in its currency; the base-currency value is
-- amount * CurrencyPrice when CurrencyID > 1 (as the program's own LINQ code reckons it).

CREATE OR ALTER PROCEDURE dbo.Currecny_journal_tafzili
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[remainDebtor] DECIMAL(38,2) NULL,
		[remainCreditor] DECIMAL(38,2) NULL,
		[description] VARCHAR(6) NULL,
		[debtor] DECIMAL(38,2) NULL,
		[creditor] DECIMAL(38,2) NULL,
		[radif] BIGINT NULL
	);
	-- The currency rows of the journal (CurrencyID > 1) in date order, valued in base currency,
	-- with the running balance split into its debtor or creditor side.
	WITH cur AS (
		SELECT
			ROW_NUMBER() OVER (ORDER BY d.AccountingDocument_DateDoc, d.AccountingDocument_Number, dd.AccountingDocDetail_Row, dd.AccountingDocDetail_ID) AS radif,
			ISNULL(dd.AccountingDocDetail_DebtorAmount, 0) * ISNULL(dd.AccountingDocDetail_CurrencyPrice, 1) AS debtor,
			ISNULL(dd.AccountingDocDetail_CreditorAmount, 0) * ISNULL(dd.AccountingDocDetail_CurrencyPrice, 1) AS creditor
		FROM dbo.AccountingDocDetail dd
		INNER JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = dd.AccountingDocDetail_AccDocumentID
		WHERE dd.AccountingDocDetail_CurrencyID > 1 AND ISNULL(d.AccountingDocument_Recycle, 0) = 0
	), bal AS (
		SELECT radif, debtor, creditor, SUM(debtor - creditor) OVER (ORDER BY radif ROWS UNBOUNDED PRECEDING) AS remain
		FROM cur
	)
	INSERT INTO @Result ([remainDebtor], [remainCreditor], [description], [debtor], [creditor], [radif])
	SELECT
		CASE WHEN remain > 0 THEN remain ELSE 0 END,
		CASE WHEN remain < 0 THEN -remain ELSE 0 END,
		CASE WHEN remain > 0 THEN 'Debtor' WHEN remain < 0 THEN 'Credit' ELSE 'Zero' END,
		debtor, creditor, radif
	FROM bal;
	SELECT [remainDebtor], [remainCreditor], [description], [debtor], [creditor], [radif] FROM @Result ORDER BY [radif];
END
GO

-- Title of an account's level: the account whose code is the first @Digits digits of @Coding
-- (1 group, 3 kol, 5 moein, 10 tafzili 1, 14 tafzili 2), as csDetailPrintInvoice finds it.
CREATE OR ALTER FUNCTION dbo.CodingLevelTitle(@Coding BIGINT, @Digits INT)
RETURNS NVARCHAR(MAX)
AS
BEGIN
	RETURN (SELECT TOP 1 c.Coding_Title FROM dbo.Coding c
		WHERE LEN(CAST(@Coding AS VARCHAR(20))) >= @Digits
			AND c.Coding_Coding = CAST(LEFT(CAST(@Coding AS VARCHAR(20)), @Digits) AS BIGINT)
			AND ISNULL(c.Coding_Recycle, 0) = 0);
END
GO

-- The journal lines ucJournal filters (document user, dates, times, numbers, refer, account
-- code and its sub-accounts, person, float code, description), numbered in journal order with
-- the running balance; with @myIsTajmie the lines of one document on one account are summed.
CREATE OR ALTER FUNCTION dbo.AccountingDocumentHeaderRows(@myUsers INT, @myFromDate DATETIME, @myToDate DATETIME,
	@myCustomer_ID INT, @myCoding BIGINT, @myFromNumber DECIMAL(18,0), @myToNumber DECIMAL(18,0), @myFromtime TIME,
	@myToTime TIME, @myReferID INT, @myFloatID INT, @myIsTajmie BIT, @myDescriptionAll NVARCHAR(450))
RETURNS TABLE
AS
RETURN
	WITH lines AS (
		SELECT
			d.AccountingDocument_ID, d.AccountingDocument_DateDoc, d.AccountingDocument_DateSet, d.AccountingDocument_ReferID,
			d.AccountingDocument_IDCode, d.AccountingDocument_Number, d.AccountingDocument_BillNumber, d.AccountingDocument_Description,
			dd.AccountingDocDetail_Coding, dd.AccountingDocDetail_floatCodeID, dd.AccountingDocDetail_Customer_ID, dd.AccountingDocDetail_CurrencyID,
			MIN(dd.AccountingDocDetail_Row) AS FirstRow,
			MIN(dd.AccountingDocDetail_Description) AS AccountingDocDetail_Description,
			MAX(dd.AccountingDocDetail_CurrencyPrice) AS AccountingDocDetail_CurrencyPrice,
			SUM(dd.AccountingDocDetail_DebtorAmount) AS AccountingDocDetail_DebtorAmount,
			SUM(dd.AccountingDocDetail_CreditorAmount) AS AccountingDocDetail_CreditorAmount,
			SUM(ISNULL(dd.AccountingDocDetail_DebtorAmount, 0) * CASE WHEN dd.AccountingDocDetail_CurrencyID > 1 THEN ISNULL(dd.AccountingDocDetail_CurrencyPrice, 1) ELSE 1 END) AS DebtorAmount,
			SUM(ISNULL(dd.AccountingDocDetail_CreditorAmount, 0) * CASE WHEN dd.AccountingDocDetail_CurrencyID > 1 THEN ISNULL(dd.AccountingDocDetail_CurrencyPrice, 1) ELSE 1 END) AS CreditorAmount
		FROM dbo.AccountingDocDetail dd
		INNER JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = dd.AccountingDocDetail_AccDocumentID
		WHERE ISNULL(d.AccountingDocument_Recycle, 0) = 0
			AND (@myUsers IS NULL OR d.AccountingDocument_USID = @myUsers)
			AND (@myFromDate IS NULL OR CAST(d.AccountingDocument_DateDoc AS DATE) >= CAST(@myFromDate AS DATE))
			AND (@myToDate IS NULL OR CAST(d.AccountingDocument_DateDoc AS DATE) <= CAST(@myToDate AS DATE))
			AND (@myFromtime IS NULL OR CAST(d.AccountingDocument_DateSet AS TIME) >= @myFromtime)
			AND (@myToTime IS NULL OR CAST(d.AccountingDocument_DateSet AS TIME) <= @myToTime)
			AND (@myFromNumber IS NULL OR d.AccountingDocument_Number >= @myFromNumber)
			AND (@myToNumber IS NULL OR d.AccountingDocument_Number <= @myToNumber)
			AND (@myReferID IS NULL OR d.AccountingDocument_ReferID = @myReferID)
			AND (@myCustomer_ID IS NULL OR dd.AccountingDocDetail_Customer_ID = @myCustomer_ID)
			AND (@myCoding IS NULL OR CAST(dd.AccountingDocDetail_Coding AS VARCHAR(20)) LIKE CAST(@myCoding AS VARCHAR(20)) + '%')
			AND (@myFloatID IS NULL OR dd.AccountingDocDetail_floatCodeID = @myFloatID)
			AND (ISNULL(@myDescriptionAll, '') = '' OR dd.AccountingDocDetail_Description LIKE '%' + @myDescriptionAll + '%'
				OR d.AccountingDocument_Description LIKE '%' + @myDescriptionAll + '%')
		GROUP BY d.AccountingDocument_ID, d.AccountingDocument_DateDoc, d.AccountingDocument_DateSet, d.AccountingDocument_ReferID,
			d.AccountingDocument_IDCode, d.AccountingDocument_Number, d.AccountingDocument_BillNumber, d.AccountingDocument_Description,
			dd.AccountingDocDetail_Coding, dd.AccountingDocDetail_floatCodeID, dd.AccountingDocDetail_Customer_ID, dd.AccountingDocDetail_CurrencyID,
			CASE WHEN @myIsTajmie = 1 THEN 0 ELSE dd.AccountingDocDetail_ID END
	)
	SELECT l.*,
		ROW_NUMBER() OVER (ORDER BY l.AccountingDocument_DateDoc, l.AccountingDocument_Number, l.AccountingDocument_ID, l.FirstRow) AS RowNum,
		SUM(l.DebtorAmount - l.CreditorAmount) OVER (ORDER BY l.AccountingDocument_DateDoc, l.AccountingDocument_Number, l.AccountingDocument_ID, l.FirstRow
			ROWS UNBOUNDED PRECEDING) AS RemainRunningTotal
	FROM lines l;
GO

CREATE OR ALTER PROCEDURE dbo.sp_AccountingDocumentHeader
	@myUSID INT,
	@myUsers INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myCustomer_ID INT,
	@myCoding BIGINT,
	@myFromNumber DECIMAL(18,0),
	@myToNumber DECIMAL(18,0),
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT,
	@myFloatID INT,
	@myIsTajmieDocumentRepeatCoding BIT,
	@myDescriptionAll NVARCHAR(450),
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RemainRunningTotal] MONEY NULL,
		[RowNum] BIGINT NULL,
		[AccountingDocument_DateDoc] DATETIME NULL,
		[DebtorAmount] MONEY NULL,
		[CreditorAmount] MONEY NULL,
		[AccountingDocDetail_CreditorAmount] MONEY NULL,
		[AccountingDocDetail_DebtorAmount] MONEY NULL,
		[AccountingDocument_DateSet] DATETIME NULL,
		[longdescription] NVARCHAR(MAX) NULL,
		[AccountingDocument_ReferID] INT NULL,
		[AccountingDocDetail_AccDocumentID] INT NOT NULL,
		[AccountingDocument_IDCode] MONEY NULL,
		[AccountingDocDetail_CurrencyPrice] MONEY NULL,
		[AccountingDocDetail_Description] NVARCHAR(MAX) NULL,
		[AccountingDocument_Number] INT NULL,
		[AccountingDocument_BillNumber] MONEY NULL,
		[Coding_Coding] BIGINT NULL,
		[Coding_Title] NVARCHAR(MAX) NULL,
		[floatCode_Title] NVARCHAR(MAX) NULL,
		[tafzil2] NVARCHAR(MAX) NULL,
		[tafzil1] NVARCHAR(MAX) NULL,
		[Moin] NVARCHAR(MAX) NULL,
		[kol] NVARCHAR(MAX) NULL,
		[GroupAll] NVARCHAR(MAX) NULL,
		[Customer_Name] NVARCHAR(MAX) NULL,
		[Customer_family] NVARCHAR(MAX) NULL,
		[Customer_CustomerCode] BIGINT NULL,
		[Customer_ID] INT NULL,
		[AccountingDocument_ID] INT NOT NULL,
		[typeOperation] NVARCHAR(20) NULL,
		[CurrencyUnitTitle] NVARCHAR(MAX) NULL,
		[CurrencyPrice] MONEY NULL
	);
	-- @myStartRow is the pager's page index (from 1), @myPageSize its rows a page.
	INSERT INTO @Result ([RemainRunningTotal], [RowNum], [AccountingDocument_DateDoc], [DebtorAmount], [CreditorAmount], [AccountingDocDetail_CreditorAmount], [AccountingDocDetail_DebtorAmount], [AccountingDocument_DateSet], [longdescription], [AccountingDocument_ReferID], [AccountingDocDetail_AccDocumentID], [AccountingDocument_IDCode], [AccountingDocDetail_CurrencyPrice], [AccountingDocDetail_Description], [AccountingDocument_Number], [AccountingDocument_BillNumber], [Coding_Coding], [Coding_Title], [floatCode_Title], [tafzil2], [tafzil1], [Moin], [kol], [GroupAll], [Customer_Name], [Customer_family], [Customer_CustomerCode], [Customer_ID], [AccountingDocument_ID], [typeOperation], [CurrencyUnitTitle], [CurrencyPrice])
	SELECT h.RemainRunningTotal, h.RowNum, h.AccountingDocument_DateDoc, h.DebtorAmount, h.CreditorAmount, h.AccountingDocDetail_CreditorAmount,
		h.AccountingDocDetail_DebtorAmount, h.AccountingDocument_DateSet, h.AccountingDocument_Description, h.AccountingDocument_ReferID,
		h.AccountingDocument_ID, h.AccountingDocument_IDCode, h.AccountingDocDetail_CurrencyPrice, h.AccountingDocDetail_Description,
		h.AccountingDocument_Number, h.AccountingDocument_BillNumber, h.AccountingDocDetail_Coding, c.Coding_Title, f.floatCode_Title,
		dbo.CodingLevelTitle(h.AccountingDocDetail_Coding, 14), dbo.CodingLevelTitle(h.AccountingDocDetail_Coding, 10),
		dbo.CodingLevelTitle(h.AccountingDocDetail_Coding, 5), dbo.CodingLevelTitle(h.AccountingDocDetail_Coding, 3),
		dbo.CodingLevelTitle(h.AccountingDocDetail_Coding, 1),
		cu.Customer_Name, cu.Customer_family, cu.Customer_CustomerCode, cu.Customer_ID, h.AccountingDocument_ID,
		LEFT(r.Refer_Name, 20),
		u.CurrencyUnit_Title, h.AccountingDocDetail_CurrencyPrice
	FROM dbo.AccountingDocumentHeaderRows(@myUsers, @myFromDate, @myToDate, @myCustomer_ID, @myCoding, @myFromNumber, @myToNumber,
		@myFromtime, @myToTime, @myReferID, @myFloatID, @myIsTajmieDocumentRepeatCoding, @myDescriptionAll) h
	LEFT JOIN dbo.Coding c ON c.Coding_Coding = h.AccountingDocDetail_Coding AND ISNULL(c.Coding_Recycle, 0) = 0
	LEFT JOIN dbo.floatCode f ON f.ID = h.AccountingDocDetail_floatCodeID
	LEFT JOIN dbo.Customer cu ON cu.Customer_ID = h.AccountingDocDetail_Customer_ID
	LEFT JOIN dbo.Refer r ON r.Refer_ID = h.AccountingDocument_ReferID
	LEFT JOIN dbo.CurrencyUnit u ON u.CurrencyUnit_ID = h.AccountingDocDetail_CurrencyID
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR h.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [RemainRunningTotal], [RowNum], [AccountingDocument_DateDoc], [DebtorAmount], [CreditorAmount], [AccountingDocDetail_CreditorAmount], [AccountingDocDetail_DebtorAmount], [AccountingDocument_DateSet], [longdescription], [AccountingDocument_ReferID], [AccountingDocDetail_AccDocumentID], [AccountingDocument_IDCode], [AccountingDocDetail_CurrencyPrice], [AccountingDocDetail_Description], [AccountingDocument_Number], [AccountingDocument_BillNumber], [Coding_Coding], [Coding_Title], [floatCode_Title], [tafzil2], [tafzil1], [Moin], [kol], [GroupAll], [Customer_Name], [Customer_family], [Customer_CustomerCode], [Customer_ID], [AccountingDocument_ID], [typeOperation], [CurrencyUnitTitle], [CurrencyPrice] FROM @Result ORDER BY [RowNum];
END
GO

-- The totals of sp_AccountingDocumentHeader's lines over every page (same filters).
CREATE OR ALTER PROCEDURE dbo.sp_AccountingDocumentHeaderCount
	@myUSID INT,
	@myUsers INT,
	@myFromDate DATETIME,
	@myToDate DATETIME,
	@myCoding BIGINT,
	@myCustomer_ID INT,
	@myFromNumber DECIMAL(18,0),
	@myToNumber DECIMAL(18,0),
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT,
	@myFloatID INT,
	@myIsTajmieDocumentRepeatCoding BIT,
	@myDescriptionAll NVARCHAR(450),
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[CountAllRow] INT NULL,
		[SumDebtorAmountAll] MONEY NULL,
		[SumCreditorAmountAll] MONEY NULL
	);
	INSERT INTO @Result ([CountAllRow], [SumDebtorAmountAll], [SumCreditorAmountAll])
	SELECT COUNT(*), ISNULL(SUM(h.DebtorAmount), 0), ISNULL(SUM(h.CreditorAmount), 0)
	FROM dbo.AccountingDocumentHeaderRows(@myUsers, @myFromDate, @myToDate, @myCustomer_ID, @myCoding, @myFromNumber, @myToNumber,
		@myFromtime, @myToTime, @myReferID, @myFloatID, @myIsTajmieDocumentRepeatCoding, @myDescriptionAll) h;
	SELECT [CountAllRow], [SumDebtorAmountAll], [SumCreditorAmountAll] FROM @Result;
END
GO

-- The documents FillDocumentTypeShow filters: user, a line's person or account, dates, times,
-- numbers and document type, numbered by date and number.
CREATE OR ALTER FUNCTION dbo.AccountingDocumentTypeRows(@myUsers INT, @myCustomer_ID INT, @myCustomerCoding BIGINT, @myFromDate DATE,
	@myToDate DATE, @myFromNumber DECIMAL(18,0), @myToNumber DECIMAL(18,0), @myFromtime TIME, @myToTime TIME, @myDocumentType INT)
RETURNS TABLE
AS
RETURN
	SELECT d.AccountingDocument_ID, d.AccountingDocument_DateDoc, d.AccountingDocument_DateSet, d.AccountingDocument_ReferID,
		d.AccountingDocument_IDCode, d.AccountingDocument_Description, d.AccountingDocument_DocumentType,
		ROW_NUMBER() OVER (ORDER BY d.AccountingDocument_DateDoc, d.AccountingDocument_Number, d.AccountingDocument_ID) AS RowNum
	FROM dbo.AccountingDocument d
	WHERE ISNULL(d.AccountingDocument_Recycle, 0) = 0
		AND (@myDocumentType IS NULL OR d.AccountingDocument_DocumentType = @myDocumentType)
		AND (@myUsers IS NULL OR d.AccountingDocument_USID = @myUsers)
		AND (@myFromDate IS NULL OR CAST(d.AccountingDocument_DateDoc AS DATE) >= @myFromDate)
		AND (@myToDate IS NULL OR CAST(d.AccountingDocument_DateDoc AS DATE) <= @myToDate)
		AND (@myFromtime IS NULL OR CAST(d.AccountingDocument_DateSet AS TIME) >= @myFromtime)
		AND (@myToTime IS NULL OR CAST(d.AccountingDocument_DateSet AS TIME) <= @myToTime)
		AND (@myFromNumber IS NULL OR d.AccountingDocument_Number >= @myFromNumber)
		AND (@myToNumber IS NULL OR d.AccountingDocument_Number <= @myToNumber)
		AND (@myCustomer_ID IS NULL AND @myCustomerCoding IS NULL OR EXISTS (SELECT 1 FROM dbo.AccountingDocDetail dd
			WHERE dd.AccountingDocDetail_AccDocumentID = d.AccountingDocument_ID
				AND (@myCustomer_ID IS NULL OR dd.AccountingDocDetail_Customer_ID = @myCustomer_ID)
				AND (@myCustomerCoding IS NULL OR dd.AccountingDocDetail_Coding = @myCustomerCoding)));
GO

-- The lines of one accounting document for its edit screen, in row order; a recycled document
-- loads only in correction mode (@myIsEdit), which the loader forces for it.
CREATE OR ALTER PROCEDURE dbo.sp_AccountingDocumentLoad
	@myUSID INT,
	@myAccountingDocument_ID INT,
	@myIsEdit BIT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[AccountingDocDetail_AccDocumentID] INT NULL,
		[AccountingDocument_IDCode] MONEY NULL,
		[AccountingDocument_DateDoc] DATETIME NULL,
		[AccountingDocDetail_DebtorAmount] MONEY NULL,
		[AccountingDocDetail_CreditorAmount] MONEY NULL,
		[AccountingDocDetail_Count] INT NULL,
		[AccountingDocDetail_Row] INT NULL,
		[AccountingDocument_ReferID] INT NULL,
		[AccountingDocument_Number] INT NULL,
		[AccountingDocument_Description] NVARCHAR(MAX) NULL,
		[Customer_Name] NVARCHAR(MAX) NULL,
		[Customer_family] NVARCHAR(MAX) NULL,
		[Customer_CustomerCode] BIGINT NULL,
		[Customer_ID] INT NULL,
		[tafzil2] NVARCHAR(MAX) NULL,
		[tafzil1] NVARCHAR(MAX) NULL,
		[Moin] NVARCHAR(MAX) NULL,
		[kol] NVARCHAR(MAX) NULL,
		[GroupAll] NVARCHAR(MAX) NULL,
		[Coding_Coding] BIGINT NULL,
		[Coding_Title] NVARCHAR(MAX) NULL,
		[Coding_ID] INT NULL,
		[AccountingDocDetail_Description] NVARCHAR(MAX) NULL,
		[AccountingDocDetail_CurrencyID] INT NULL,
		[AccountingDocDetail_CurrencyPrice] MONEY NULL,
		[CurrencyUnit_Title] NVARCHAR(MAX) NULL,
		[AccountingDocDetail_floatCodeID] INT NULL,
		[floatCode_Title] NVARCHAR(MAX) NULL
	);
	INSERT INTO @Result ([AccountingDocDetail_AccDocumentID], [AccountingDocument_IDCode], [AccountingDocument_DateDoc], [AccountingDocDetail_DebtorAmount], [AccountingDocDetail_CreditorAmount], [AccountingDocDetail_Count], [AccountingDocDetail_Row], [AccountingDocument_ReferID], [AccountingDocument_Number], [AccountingDocument_Description], [Customer_Name], [Customer_family], [Customer_CustomerCode], [Customer_ID], [tafzil2], [tafzil1], [Moin], [kol], [GroupAll], [Coding_Coding], [Coding_Title], [Coding_ID], [AccountingDocDetail_Description], [AccountingDocDetail_CurrencyID], [AccountingDocDetail_CurrencyPrice], [CurrencyUnit_Title], [AccountingDocDetail_floatCodeID], [floatCode_Title])
	SELECT dd.AccountingDocDetail_AccDocumentID, d.AccountingDocument_IDCode, d.AccountingDocument_DateDoc,
		dd.AccountingDocDetail_DebtorAmount, dd.AccountingDocDetail_CreditorAmount, dd.AccountingDocDetail_Count, dd.AccountingDocDetail_Row,
		d.AccountingDocument_ReferID, d.AccountingDocument_Number, d.AccountingDocument_Description,
		cu.Customer_Name, cu.Customer_family, cu.Customer_CustomerCode, cu.Customer_ID,
		dbo.CodingLevelTitle(dd.AccountingDocDetail_Coding, 14), dbo.CodingLevelTitle(dd.AccountingDocDetail_Coding, 10),
		dbo.CodingLevelTitle(dd.AccountingDocDetail_Coding, 5), dbo.CodingLevelTitle(dd.AccountingDocDetail_Coding, 3),
		dbo.CodingLevelTitle(dd.AccountingDocDetail_Coding, 1),
		dd.AccountingDocDetail_Coding, c.Coding_Title, c.Coding_ID, dd.AccountingDocDetail_Description,
		dd.AccountingDocDetail_CurrencyID, dd.AccountingDocDetail_CurrencyPrice, u.CurrencyUnit_Title,
		dd.AccountingDocDetail_floatCodeID, f.floatCode_Title
	FROM dbo.AccountingDocDetail dd
	INNER JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = dd.AccountingDocDetail_AccDocumentID
	LEFT JOIN dbo.Coding c ON c.Coding_Coding = dd.AccountingDocDetail_Coding AND ISNULL(c.Coding_Recycle, 0) = 0
	LEFT JOIN dbo.Customer cu ON cu.Customer_ID = dd.AccountingDocDetail_Customer_ID
	LEFT JOIN dbo.CurrencyUnit u ON u.CurrencyUnit_ID = dd.AccountingDocDetail_CurrencyID
	LEFT JOIN dbo.floatCode f ON f.ID = dd.AccountingDocDetail_floatCodeID
	WHERE d.AccountingDocument_ID = @myAccountingDocument_ID
		AND (ISNULL(@myIsEdit, 0) = 1 OR ISNULL(d.AccountingDocument_Recycle, 0) = 0);
	SELECT [AccountingDocDetail_AccDocumentID], [AccountingDocument_IDCode], [AccountingDocument_DateDoc], [AccountingDocDetail_DebtorAmount], [AccountingDocDetail_CreditorAmount], [AccountingDocDetail_Count], [AccountingDocDetail_Row], [AccountingDocument_ReferID], [AccountingDocument_Number], [AccountingDocument_Description], [Customer_Name], [Customer_family], [Customer_CustomerCode], [Customer_ID], [tafzil2], [tafzil1], [Moin], [kol], [GroupAll], [Coding_Coding], [Coding_Title], [Coding_ID], [AccountingDocDetail_Description], [AccountingDocDetail_CurrencyID], [AccountingDocDetail_CurrencyPrice], [CurrencyUnit_Title], [AccountingDocDetail_floatCodeID], [floatCode_Title] FROM @Result ORDER BY [AccountingDocDetail_Row];
END
GO

-- The highest accounting document id, where the old-version import starts its new documents.
CREATE OR ALTER PROCEDURE dbo.sp_AccountingDocumentMaxId
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[maxId] INT NULL
	);
	INSERT INTO @Result ([maxId])
	SELECT MAX(d.AccountingDocument_ID) FROM dbo.AccountingDocument d;
	SELECT [maxId] FROM @Result;
END
GO

-- Accounting documents of one document type (FillDocumentTypeShow), one page of them.
CREATE OR ALTER PROCEDURE dbo.sp_AccountingDocumentType
	@myUSID INT,
	@myUsers INT,
	@myCustomer_ID INT,
	@myCustomerCoding BIGINT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromNumber DECIMAL(18,0),
	@myToNumber DECIMAL(18,0),
	@myFromtime TIME,
	@myToTime TIME,
	@myDocumentType INT,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowNum] BIGINT NULL,
		[AccountingDocument_DateDoc] DATETIME NULL,
		[AccountingDocument_DateSet] DATETIME NULL,
		[AccountingDocument_ReferID] INT NULL,
		[AccountingDocument_IDCode] MONEY NULL,
		[AccountingDocument_Description] NVARCHAR(MAX) NULL,
		[AccountingDocument_ID] INT NOT NULL,
		[Refer_Name] NVARCHAR(MAX) NULL,
		[DocumentType_Title] NVARCHAR(MAX) NULL
	);
	INSERT INTO @Result ([RowNum], [AccountingDocument_DateDoc], [AccountingDocument_DateSet], [AccountingDocument_ReferID], [AccountingDocument_IDCode], [AccountingDocument_Description], [AccountingDocument_ID], [Refer_Name], [DocumentType_Title])
	SELECT t.RowNum, t.AccountingDocument_DateDoc, t.AccountingDocument_DateSet, t.AccountingDocument_ReferID, t.AccountingDocument_IDCode,
		t.AccountingDocument_Description, t.AccountingDocument_ID, r.Refer_Name, dt.DocumentType_Title
	FROM dbo.AccountingDocumentTypeRows(@myUsers, @myCustomer_ID, @myCustomerCoding, @myFromDate, @myToDate, @myFromNumber, @myToNumber,
		@myFromtime, @myToTime, @myDocumentType) t
	LEFT JOIN dbo.Refer r ON r.Refer_ID = t.AccountingDocument_ReferID
	LEFT JOIN dbo.DocumentType dt ON dt.DocumentType_ID = t.AccountingDocument_DocumentType
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR t.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [RowNum], [AccountingDocument_DateDoc], [AccountingDocument_DateSet], [AccountingDocument_ReferID], [AccountingDocument_IDCode], [AccountingDocument_Description], [AccountingDocument_ID], [Refer_Name], [DocumentType_Title] FROM @Result ORDER BY [RowNum];
END
GO

-- How many documents sp_AccountingDocumentType pages through (same filters).
CREATE OR ALTER PROCEDURE dbo.sp_AccountingDocumentTypeRowCount
	@myUSID INT,
	@myUsers INT,
	@myCustomer_ID INT,
	@myCustomerCoding BIGINT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromNumber DECIMAL(18,0),
	@myToNumber DECIMAL(18,0),
	@myFromtime TIME,
	@myToTime TIME,
	@myDocumentType INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[AllRowCount] INT NULL
	);
	INSERT INTO @Result ([AllRowCount])
	SELECT COUNT(*) FROM dbo.AccountingDocumentTypeRows(@myUsers, @myCustomer_ID, @myCustomerCoding, @myFromDate, @myToDate,
		@myFromNumber, @myToNumber, @myFromtime, @myToTime, @myDocumentType) t;
	SELECT [AllRowCount] FROM @Result;
END
GO

-- The contact records ucReportContactCRM filters (user, person, call dates, title, number),
-- numbered newest call first.
CREATE OR ALTER FUNCTION dbo.ContactCRMRows(@myUSID INT, @myCustomerID INT, @myFromDate DATE, @myToDate DATE, @myTitle NVARCHAR(MAX),
	@myTellNumber NVARCHAR(MAX))
RETURNS TABLE
AS
RETURN
	SELECT k.*, ROW_NUMBER() OVER (ORDER BY k.CRMcontact_DateTime DESC, k.ID DESC) AS RowNum
	FROM dbo.CRMcontact k
	WHERE ISNULL(k.Recycled, 0) = 0
		AND (@myUSID IS NULL OR k.CRMcontact_USID = @myUSID)
		AND (@myCustomerID IS NULL OR k.CRMcontact_CustomerID = @myCustomerID)
		AND (@myFromDate IS NULL OR CAST(k.CRMcontact_DateTime AS DATE) >= @myFromDate)
		AND (@myToDate IS NULL OR CAST(k.CRMcontact_DateTime AS DATE) <= @myToDate)
		AND (ISNULL(@myTitle, '') = '' OR k.CRMcontact_Title LIKE '%' + @myTitle + '%')
		AND (ISNULL(@myTellNumber, '') = '' OR k.CRMcontact_ContactTellNumber LIKE '%' + @myTellNumber + '%');
GO

-- What all the cash boxes hold up to a date: their accounts' debtor less creditor lines of
-- the accounting documents, valued in base currency.
CREATE OR ALTER PROCEDURE dbo.sp_AllCashRemain
	@myUSID INT,
	@myToDate DATE
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[CRemainAmount] MONEY NULL
	);
	INSERT INTO @Result ([CRemainAmount])
	SELECT SUM((ISNULL(dd.AccountingDocDetail_DebtorAmount, 0) - ISNULL(dd.AccountingDocDetail_CreditorAmount, 0))
			* CASE WHEN dd.AccountingDocDetail_CurrencyID > 1 THEN ISNULL(dd.AccountingDocDetail_CurrencyPrice, 1) ELSE 1 END)
	FROM dbo.AccountingDocDetail dd
	INNER JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = dd.AccountingDocDetail_AccDocumentID
	WHERE ISNULL(d.AccountingDocument_Recycle, 0) = 0
		AND (@myToDate IS NULL OR CAST(d.AccountingDocument_DateDoc AS DATE) <= @myToDate)
		AND dd.AccountingDocDetail_Coding IN (SELECT c.Cash_Coding FROM dbo.Cash c WHERE ISNULL(c.Cash_Recycle, 0) = 0);
	SELECT [CRemainAmount] FROM @Result;
END
GO

-- One page of contact records with the person, the recording user and the person's latest
-- reminder.
CREATE OR ALTER PROCEDURE dbo.sp_AllContactCRM
	@myUSID INT,
	@myCustomerID INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myTitle NVARCHAR(MAX),
	@myTellNumber NVARCHAR(MAX),
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowNum] BIGINT NULL,
		[ID] INT NOT NULL,
		[CRMcontact_Title] NVARCHAR(MAX) NULL,
		[CRMcontact_Description] NVARCHAR(MAX) NULL,
		[CRMcontact_USID] INT NULL,
		[Recycled] BIT NULL,
		[Recycle_USID] INT NULL,
		[RecycledID] INT NULL,
		[Recycle_DateTime] DATETIME NULL,
		[CRMcontact_CustomerID] INT NULL,
		[CRMcontact_DateTime] DATETIME NULL,
		[CRMcontact_DurationTime] TIME NULL,
		[CRMcontact_ContactTellNumber] NVARCHAR(MAX) NULL,
		[CRMcontact_Status] INT NULL,
		[CRMcontact_DateTimeSet] DATETIME NULL,
		[Customer_Name] NVARCHAR(MAX) NULL,
		[Customer_family] NVARCHAR(MAX) NULL,
		[UserNameFamily] NVARCHAR(MAX) NULL,
		[reminderID] INT NULL,
		[reminder_fromdate] DATETIME NULL
	);
	INSERT INTO @Result ([RowNum], [ID], [CRMcontact_Title], [CRMcontact_Description], [CRMcontact_USID], [Recycled], [Recycle_USID], [RecycledID], [Recycle_DateTime], [CRMcontact_CustomerID], [CRMcontact_DateTime], [CRMcontact_DurationTime], [CRMcontact_ContactTellNumber], [CRMcontact_Status], [CRMcontact_DateTimeSet], [Customer_Name], [Customer_family], [UserNameFamily], [reminderID], [reminder_fromdate])
	SELECT k.RowNum, k.ID, k.CRMcontact_Title, k.CRMcontact_Description, k.CRMcontact_USID, k.Recycled, k.Recycle_USID, k.RecycledID,
		k.Recycle_DateTime, k.CRMcontact_CustomerID, k.CRMcontact_DateTime, k.CRMcontact_DurationTime, k.CRMcontact_ContactTellNumber,
		k.CRMcontact_Status, k.CRMcontact_DateTimeSet, cu.Customer_Name, cu.Customer_family,
		LTRIM(ISNULL(us.Users_Name, '') + ' ' + ISNULL(us.Users_Family, '')), rh.ID, rh.ReminderHeader_FromDate
	FROM dbo.ContactCRMRows(@myUSID, @myCustomerID, @myFromDate, @myToDate, @myTitle, @myTellNumber) k
	LEFT JOIN dbo.Customer cu ON cu.Customer_ID = k.CRMcontact_CustomerID
	LEFT JOIN dbo.[User] us ON us.Users_ID = k.CRMcontact_USID
	OUTER APPLY (SELECT TOP 1 h.ID, h.ReminderHeader_FromDate FROM dbo.ReminderHeader h
		WHERE h.ReminderHeader_CustomerID = k.CRMcontact_CustomerID AND ISNULL(h.Recycled, 0) = 0
		ORDER BY h.ReminderHeader_FromDate DESC, h.ID DESC) rh
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR k.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [RowNum], [ID], [CRMcontact_Title], [CRMcontact_Description], [CRMcontact_USID], [Recycled], [Recycle_USID], [RecycledID], [Recycle_DateTime], [CRMcontact_CustomerID], [CRMcontact_DateTime], [CRMcontact_DurationTime], [CRMcontact_ContactTellNumber], [CRMcontact_Status], [CRMcontact_DateTimeSet], [Customer_Name], [Customer_family], [UserNameFamily], [reminderID], [reminder_fromdate] FROM @Result ORDER BY [RowNum];
END
GO

-- How many contact records sp_AllContactCRM pages through (same filters).
CREATE OR ALTER PROCEDURE dbo.sp_AllContactCRM_RowCount
	@myUSID INT,
	@myCustomerID INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myTitle NVARCHAR(MAX),
	@myTellNumber NVARCHAR(MAX)
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[CountAllRow] INT NULL
	);
	INSERT INTO @Result ([CountAllRow])
	SELECT COUNT(*) FROM dbo.ContactCRMRows(@myUSID, @myCustomerID, @myFromDate, @myToDate, @myTitle, @myTellNumber) k;
	SELECT [CountAllRow] FROM @Result;
END
GO

-- The accounting document lines UcReportAllDocument filters: the account @myCoding with its
-- sub-accounts (@myReportType 1 and 3) or that account alone (2), dates, times, refer and float
-- code; numbered in journal order with the running balance.
CREATE OR ALTER FUNCTION dbo.AllDocumentRows(@myReportType INT, @myCoding NVARCHAR(18), @myFromDate DATETIME, @myToDate DATETIME,
	@myFromtime TIME, @myToTime TIME, @myReferID INT, @myFloatID INT)
RETURNS TABLE
AS
RETURN
	SELECT d.AccountingDocument_Number, dd.AccountingDocDetail_Coding, d.AccountingDocument_DateDoc, dd.AccountingDocDetail_DebtorAmount,
		dd.AccountingDocDetail_CreditorAmount, d.AccountingDocument_Description, d.AccountingDocument_DateSet, d.AccountingDocument_ReferID,
		dd.AccountingDocDetail_AccDocumentID, d.AccountingDocument_IDCode, dd.AccountingDocDetail_CurrencyID, dd.AccountingDocDetail_CurrencyPrice,
		dd.AccountingDocDetail_floatCodeID,
		ROW_NUMBER() OVER (ORDER BY d.AccountingDocument_DateDoc, d.AccountingDocument_Number, d.AccountingDocument_ID, dd.AccountingDocDetail_Row, dd.AccountingDocDetail_ID) AS RowNum,
		SUM(ISNULL(dd.AccountingDocDetail_DebtorAmount, 0) - ISNULL(dd.AccountingDocDetail_CreditorAmount, 0)) OVER (ORDER BY d.AccountingDocument_DateDoc,
			d.AccountingDocument_Number, d.AccountingDocument_ID, dd.AccountingDocDetail_Row, dd.AccountingDocDetail_ID ROWS UNBOUNDED PRECEDING) AS RemainRunningTotal
	FROM dbo.AccountingDocDetail dd
	INNER JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = dd.AccountingDocDetail_AccDocumentID
	WHERE ISNULL(d.AccountingDocument_Recycle, 0) = 0
		AND (ISNULL(@myCoding, '') = '' OR (@myReportType = 2 AND CAST(dd.AccountingDocDetail_Coding AS NVARCHAR(18)) = @myCoding)
			OR (ISNULL(@myReportType, 1) <> 2 AND CAST(dd.AccountingDocDetail_Coding AS NVARCHAR(18)) LIKE @myCoding + '%'))
		AND (@myFromDate IS NULL OR CAST(d.AccountingDocument_DateDoc AS DATE) >= CAST(@myFromDate AS DATE))
		AND (@myToDate IS NULL OR CAST(d.AccountingDocument_DateDoc AS DATE) <= CAST(@myToDate AS DATE))
		AND (@myFromtime IS NULL OR CAST(d.AccountingDocument_DateSet AS TIME) >= @myFromtime)
		AND (@myToTime IS NULL OR CAST(d.AccountingDocument_DateSet AS TIME) <= @myToTime)
		AND (@myReferID IS NULL OR d.AccountingDocument_ReferID = @myReferID)
		AND (@myFloatID IS NULL OR dd.AccountingDocDetail_floatCodeID = @myFloatID);
GO

-- The same lines summed a day and account (the summary view of UcReportAllDocument).
CREATE OR ALTER FUNCTION dbo.AllDocumentTajmieeRows(@myReportType INT, @myCoding NVARCHAR(18), @myFromDate DATE, @myToDate DATE,
	@myFromtime TIME, @myToTime TIME, @myReferID INT, @myFloatID INT)
RETURNS TABLE
AS
RETURN
	WITH days AS (
		SELECT a.AccountingDocDetail_Coding, CAST(a.AccountingDocument_DateDoc AS DATE) AS DayDoc,
			SUM(a.AccountingDocDetail_DebtorAmount) AS DebtorAmount, SUM(a.AccountingDocDetail_CreditorAmount) AS CreditorAmount
		FROM dbo.AllDocumentRows(@myReportType, @myCoding, @myFromDate, @myToDate, @myFromtime, @myToTime, @myReferID, @myFloatID) a
		GROUP BY a.AccountingDocDetail_Coding, CAST(a.AccountingDocument_DateDoc AS DATE)
	)
	SELECT s.AccountingDocDetail_Coding, s.DayDoc, s.DebtorAmount, s.CreditorAmount,
		ROW_NUMBER() OVER (ORDER BY s.DayDoc, s.AccountingDocDetail_Coding) AS RowNum,
		SUM(ISNULL(s.DebtorAmount, 0) - ISNULL(s.CreditorAmount, 0)) OVER (ORDER BY s.DayDoc, s.AccountingDocDetail_Coding ROWS UNBOUNDED PRECEDING) AS RemainRunningTotal
	FROM days s;
GO

-- One page of the lines of dbo.AllDocumentRows with account, currency and float code titles.
CREATE OR ALTER PROCEDURE dbo.sp_AllDocument
	@myUSID INT,
	@myReportType INT,
	@myCoding NVARCHAR(18),
	@myFromDate DATETIME,
	@myToDate DATETIME,
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT,
	@myFloatID INT,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowNum] BIGINT NULL,
		[AccountingDocument_Number] INT NULL,
		[AccountingDocDetail_Coding] BIGINT NULL,
		[AccountingDocument_DateDoc] DATETIME NULL,
		[AccountingDocDetail_DebtorAmount] MONEY NULL,
		[AccountingDocDetail_CreditorAmount] MONEY NULL,
		[AccountingDocument_Description] NVARCHAR(MAX) NULL,
		[AccountingDocument_DateSet] DATETIME NULL,
		[AccountingDocument_ReferID] INT NULL,
		[AccountingDocDetail_AccDocumentID] INT NULL,
		[AccountingDocument_IDCode] MONEY NULL,
		[Coding_Title] NVARCHAR(MAX) NULL,
		[Coding_Parent] BIGINT NULL,
		[CurrencyUnitTitle] NVARCHAR(MAX) NULL,
		[CurrencyPrice] MONEY NULL,
		[floatCode_Title] NVARCHAR(MAX) NULL,
		[RemainRunningTotal] MONEY NULL
	);
	INSERT INTO @Result ([RowNum], [AccountingDocument_Number], [AccountingDocDetail_Coding], [AccountingDocument_DateDoc], [AccountingDocDetail_DebtorAmount], [AccountingDocDetail_CreditorAmount], [AccountingDocument_Description], [AccountingDocument_DateSet], [AccountingDocument_ReferID], [AccountingDocDetail_AccDocumentID], [AccountingDocument_IDCode], [Coding_Title], [Coding_Parent], [CurrencyUnitTitle], [CurrencyPrice], [floatCode_Title], [RemainRunningTotal])
	SELECT a.RowNum, a.AccountingDocument_Number, a.AccountingDocDetail_Coding, a.AccountingDocument_DateDoc, a.AccountingDocDetail_DebtorAmount,
		a.AccountingDocDetail_CreditorAmount, a.AccountingDocument_Description, a.AccountingDocument_DateSet, a.AccountingDocument_ReferID,
		a.AccountingDocDetail_AccDocumentID, a.AccountingDocument_IDCode, c.Coding_Title, c.Coding_Parent, u.CurrencyUnit_Title,
		a.AccountingDocDetail_CurrencyPrice, f.floatCode_Title, a.RemainRunningTotal
	FROM dbo.AllDocumentRows(@myReportType, @myCoding, @myFromDate, @myToDate, @myFromtime, @myToTime, @myReferID, @myFloatID) a
	LEFT JOIN dbo.Coding c ON c.Coding_Coding = a.AccountingDocDetail_Coding AND ISNULL(c.Coding_Recycle, 0) = 0
	LEFT JOIN dbo.CurrencyUnit u ON u.CurrencyUnit_ID = a.AccountingDocDetail_CurrencyID
	LEFT JOIN dbo.floatCode f ON f.ID = a.AccountingDocDetail_floatCodeID
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR a.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [RowNum], [AccountingDocument_Number], [AccountingDocDetail_Coding], [AccountingDocument_DateDoc], [AccountingDocDetail_DebtorAmount], [AccountingDocDetail_CreditorAmount], [AccountingDocument_Description], [AccountingDocument_DateSet], [AccountingDocument_ReferID], [AccountingDocDetail_AccDocumentID], [AccountingDocument_IDCode], [Coding_Title], [Coding_Parent], [CurrencyUnitTitle], [CurrencyPrice], [floatCode_Title], [RemainRunningTotal] FROM @Result ORDER BY [RowNum];
END
GO

-- Count and sums of sp_AllDocument's lines over every page.
CREATE OR ALTER PROCEDURE dbo.sp_AllDocumentRowCount
	@myUSID INT,
	@myReportType INT,
	@myCoding NVARCHAR(18),
	@myFromDate DATETIME,
	@myToDate DATETIME,
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT,
	@myFloatID INT,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[CountAllRow] INT NULL,
		[SumDebtorAmountAll] MONEY NULL,
		[SumCreditorAmountAll] MONEY NULL
	);
	INSERT INTO @Result ([CountAllRow], [SumDebtorAmountAll], [SumCreditorAmountAll])
	SELECT COUNT(*), ISNULL(SUM(a.AccountingDocDetail_DebtorAmount), 0), ISNULL(SUM(a.AccountingDocDetail_CreditorAmount), 0)
	FROM dbo.AllDocumentRows(@myReportType, @myCoding, @myFromDate, @myToDate, @myFromtime, @myToTime, @myReferID, @myFloatID) a;
	SELECT [CountAllRow], [SumDebtorAmountAll], [SumCreditorAmountAll] FROM @Result;
END
GO

-- One page of the day-and-account sums of dbo.AllDocumentTajmieeRows.
CREATE OR ALTER PROCEDURE dbo.sp_AllDocumentTajmiee
	@myUSID INT,
	@myReportType INT,
	@myCoding NVARCHAR(18),
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT,
	@myFloatID INT,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[AccountingDocDetail_Coding] BIGINT NULL,
		[AccountingDocument_DateDoc] DATE NULL,
		[AccountingDocDetail_DebtorAmount] MONEY NULL,
		[AccountingDocDetail_CreditorAmount] MONEY NULL,
		[RowNum] BIGINT NULL,
		[Coding_Title] NVARCHAR(MAX) NULL,
		[RemainRunningTotal] MONEY NULL
	);
	INSERT INTO @Result ([AccountingDocDetail_Coding], [AccountingDocument_DateDoc], [AccountingDocDetail_DebtorAmount], [AccountingDocDetail_CreditorAmount], [RowNum], [Coding_Title], [RemainRunningTotal])
	SELECT s.AccountingDocDetail_Coding, s.DayDoc, s.DebtorAmount, s.CreditorAmount, s.RowNum, c.Coding_Title, s.RemainRunningTotal
	FROM dbo.AllDocumentTajmieeRows(@myReportType, @myCoding, @myFromDate, @myToDate, @myFromtime, @myToTime, @myReferID, @myFloatID) s
	LEFT JOIN dbo.Coding c ON c.Coding_Coding = s.AccountingDocDetail_Coding AND ISNULL(c.Coding_Recycle, 0) = 0
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR s.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [AccountingDocDetail_Coding], [AccountingDocument_DateDoc], [AccountingDocDetail_DebtorAmount], [AccountingDocDetail_CreditorAmount], [RowNum], [Coding_Title], [RemainRunningTotal] FROM @Result ORDER BY [RowNum];
END
GO

-- Count and sums of sp_AllDocumentTajmiee's rows over every page.
CREATE OR ALTER PROCEDURE dbo.sp_AllDocumentTajmieeRowCount
	@myUSID INT,
	@myReportType INT,
	@myCoding NVARCHAR(18),
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT,
	@myFloatID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[CountAllRow] INT NULL,
		[SumDebtorAmountAll] MONEY NULL,
		[SumCreditorAmountAll] MONEY NULL
	);
	INSERT INTO @Result ([CountAllRow], [SumDebtorAmountAll], [SumCreditorAmountAll])
	SELECT COUNT(*), ISNULL(SUM(s.DebtorAmount), 0), ISNULL(SUM(s.CreditorAmount), 0)
	FROM dbo.AllDocumentTajmieeRows(@myReportType, @myCoding, @myFromDate, @myToDate, @myFromtime, @myToTime, @myReferID, @myFloatID) s;
	SELECT [CountAllRow], [SumDebtorAmountAll], [SumCreditorAmountAll] FROM @Result;
END
GO

-- A person's journal lines (GetAcountDocumentDetail): the person's accounting lines valued in
-- base currency, with the invoice a document was made for (Factor_AccountDocID) and its item
-- count and average fee (of @myProductID alone when given, which keeps only its invoices);
-- with @myIsTajmie a document's lines on one account are summed.
CREATE OR ALTER FUNCTION dbo.JournalDocument2Rows(@myCustomerID INT, @myFromDate DATE, @myToDate DATE, @myFromtime TIME, @myToTime TIME,
	@myReferID INT, @myProductID INT, @myfloatCodeId INT, @myIsTajmie BIT)
RETURNS TABLE
AS
RETURN
	WITH lines AS (
		SELECT d.AccountingDocument_ID, d.AccountingDocument_DateDoc, d.AccountingDocument_Number, d.AccountingDocument_ReferID,
			ISNULL(MIN(dd.AccountingDocDetail_Description), d.AccountingDocument_Description) AS DescriptionDoc,
			MIN(dd.AccountingDocDetail_Row) AS FirstRow,
			SUM(ISNULL(dd.AccountingDocDetail_DebtorAmount, 0) * CASE WHEN dd.AccountingDocDetail_CurrencyID > 1 THEN ISNULL(dd.AccountingDocDetail_CurrencyPrice, 1) ELSE 1 END) AS DebtorAmount,
			SUM(ISNULL(dd.AccountingDocDetail_CreditorAmount, 0) * CASE WHEN dd.AccountingDocDetail_CurrencyID > 1 THEN ISNULL(dd.AccountingDocDetail_CurrencyPrice, 1) ELSE 1 END) AS CreditorAmount
		FROM dbo.AccountingDocDetail dd
		INNER JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = dd.AccountingDocDetail_AccDocumentID
		WHERE ISNULL(d.AccountingDocument_Recycle, 0) = 0
			AND (@myCustomerID IS NULL OR dd.AccountingDocDetail_Customer_ID = @myCustomerID)
			AND (@myFromDate IS NULL OR CAST(d.AccountingDocument_DateDoc AS DATE) >= @myFromDate)
			AND (@myToDate IS NULL OR CAST(d.AccountingDocument_DateDoc AS DATE) <= @myToDate)
			AND (@myFromtime IS NULL OR CAST(d.AccountingDocument_DateSet AS TIME) >= @myFromtime)
			AND (@myToTime IS NULL OR CAST(d.AccountingDocument_DateSet AS TIME) <= @myToTime)
			AND (@myReferID IS NULL OR d.AccountingDocument_ReferID = @myReferID)
			AND (@myfloatCodeId IS NULL OR dd.AccountingDocDetail_floatCodeID = @myfloatCodeId)
		GROUP BY d.AccountingDocument_ID, d.AccountingDocument_DateDoc, d.AccountingDocument_Number, d.AccountingDocument_ReferID,
			d.AccountingDocument_Description, dd.AccountingDocDetail_Coding, CASE WHEN @myIsTajmie = 1 THEN 0 ELSE dd.AccountingDocDetail_ID END
	), withFactor AS (
		SELECT l.*, fa.Factor_FactorNum, fa.CountF, fa.fee
		FROM lines l
		OUTER APPLY (SELECT TOP 1 f.Factor_FactorNum,
				(SELECT SUM(fd.FactorDetail_Count) FROM dbo.FactorDetail fd WHERE fd.FactorDetail_FactorID = f.Factor_ID
					AND (@myProductID IS NULL OR fd.FactorDetail_ProductID = @myProductID)) AS CountF,
				(SELECT SUM(fd.FactorDetail_TotalAmount) / NULLIF(SUM(fd.FactorDetail_Count), 0) FROM dbo.FactorDetail fd
					WHERE fd.FactorDetail_FactorID = f.Factor_ID AND (@myProductID IS NULL OR fd.FactorDetail_ProductID = @myProductID)) AS fee
			FROM dbo.Factor f WHERE f.Factor_AccountDocID = l.AccountingDocument_ID AND ISNULL(f.Factor_Recycle, 0) = 0) fa
		WHERE @myProductID IS NULL OR fa.CountF IS NOT NULL
	)
	SELECT w.*, ROW_NUMBER() OVER (ORDER BY w.AccountingDocument_DateDoc, w.AccountingDocument_Number, w.AccountingDocument_ID, w.FirstRow) AS RowNum
	FROM withFactor w;
GO

-- One page of dbo.JournalDocument2Rows.
CREATE OR ALTER PROCEDURE dbo.sp_AllJournalDocument2
	@myUSID INT,
	@myCustomerID INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT,
	@myProductID INT,
	@myfloatCodeId INT,
	@myIsTajmieDocumentRepeatCoding BIT,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowNum] BIGINT NULL,
		[DateDoc] DATETIME NULL,
		[DescriptionDoc] NVARCHAR(MAX) NULL,
		[DebtorAmount] MONEY NULL,
		[CreditorAmount] MONEY NULL,
		[ReferId] INT NULL,
		[ID] INT NOT NULL,
		[Factor_FactorNum] MONEY NULL,
		[CountF] MONEY NULL,
		[fee] MONEY NULL
	);
	INSERT INTO @Result ([RowNum], [DateDoc], [DescriptionDoc], [DebtorAmount], [CreditorAmount], [ReferId], [ID], [Factor_FactorNum], [CountF], [fee])
	SELECT j.RowNum, j.AccountingDocument_DateDoc, j.DescriptionDoc, j.DebtorAmount, j.CreditorAmount, j.AccountingDocument_ReferID,
		j.AccountingDocument_ID, j.Factor_FactorNum, j.CountF, j.fee
	FROM dbo.JournalDocument2Rows(@myCustomerID, @myFromDate, @myToDate, @myFromtime, @myToTime, @myReferID, @myProductID, @myfloatCodeId,
		@myIsTajmieDocumentRepeatCoding) j
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR j.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [RowNum], [DateDoc], [DescriptionDoc], [DebtorAmount], [CreditorAmount], [ReferId], [ID], [Factor_FactorNum], [CountF], [fee] FROM @Result ORDER BY [RowNum];
END
GO

-- Count and sums of sp_AllJournalDocument2's lines over every page.
CREATE OR ALTER PROCEDURE dbo.sp_AllJournalDocument2RowCount
	@myUSID INT,
	@myCustomerID INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT,
	@myProductID INT,
	@myfloatCodeId INT,
	@myIsTajmieDocumentRepeatCoding BIT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[CountAllRow] INT NULL,
		[SumDebtorAmountAll] MONEY NULL,
		[SumCreditorAmountAll] MONEY NULL
	);
	INSERT INTO @Result ([CountAllRow], [SumDebtorAmountAll], [SumCreditorAmountAll])
	SELECT COUNT(*), ISNULL(SUM(j.DebtorAmount), 0), ISNULL(SUM(j.CreditorAmount), 0)
	FROM dbo.JournalDocument2Rows(@myCustomerID, @myFromDate, @myToDate, @myFromtime, @myToTime, @myReferID, @myProductID, @myfloatCodeId,
		@myIsTajmieDocumentRepeatCoding) j;
	SELECT [CountAllRow], [SumDebtorAmountAll], [SumCreditorAmountAll] FROM @Result;
END
GO

-- The receipt (@Side 1: debtor lines) or payment (@Side 2: creditor lines) lines of the
-- documents UcReportAllPay filters (refer, user, dates, times, numbers, document type, float
-- code), numbered in journal order with the running total of the amounts.
CREATE OR ALTER FUNCTION dbo.RecivePayJournalRows(@Side INT, @myUsers INT, @myFromDate DATE, @myToDate DATE, @myFromNumber INT, @myToNumber INT,
	@myFromtime TIME, @myToTime TIME, @myReferID INT, @myDocumentTypeID INT, @myFloatID INT)
RETURNS TABLE
AS
RETURN
	WITH lines AS (
		SELECT dd.AccountingDocDetail_AccDocumentID, d.AccountingDocument_IDCode, d.AccountingDocument_DateDoc, d.AccountingDocument_ReferID,
			dd.AccountingDocDetail_CurrencyPrice, dd.AccountingDocDetail_Coding, d.AccountingDocument_Number, d.AccountingDocument_BillNumber,
			d.AccountingDocument_Description, d.AccountingDocument_DocumentType, dd.AccountingDocDetail_floatCodeID, d.AccountingDocument_ID,
			dd.AccountingDocDetail_Row, dd.AccountingDocDetail_ID,
			CASE WHEN @Side = 1 THEN dd.AccountingDocDetail_DebtorAmount ELSE dd.AccountingDocDetail_CreditorAmount END AS Amount
		FROM dbo.AccountingDocDetail dd
		INNER JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = dd.AccountingDocDetail_AccDocumentID
		WHERE ISNULL(d.AccountingDocument_Recycle, 0) = 0
			AND ((@Side = 1 AND dd.AccountingDocDetail_DebtorAmount > 0) OR (@Side = 2 AND dd.AccountingDocDetail_CreditorAmount > 0))
			AND (@myReferID IS NULL OR d.AccountingDocument_ReferID = @myReferID)
			AND (@myUsers IS NULL OR d.AccountingDocument_USID = @myUsers)
			AND (@myFromDate IS NULL OR CAST(d.AccountingDocument_DateDoc AS DATE) >= @myFromDate)
			AND (@myToDate IS NULL OR CAST(d.AccountingDocument_DateDoc AS DATE) <= @myToDate)
			AND (@myFromtime IS NULL OR CAST(d.AccountingDocument_DateSet AS TIME) >= @myFromtime)
			AND (@myToTime IS NULL OR CAST(d.AccountingDocument_DateSet AS TIME) <= @myToTime)
			AND (@myFromNumber IS NULL OR d.AccountingDocument_Number >= @myFromNumber)
			AND (@myToNumber IS NULL OR d.AccountingDocument_Number <= @myToNumber)
			AND (@myDocumentTypeID IS NULL OR d.AccountingDocument_DocumentType = @myDocumentTypeID)
			AND (@myFloatID IS NULL OR dd.AccountingDocDetail_floatCodeID = @myFloatID)
	)
	SELECT l.*,
		ROW_NUMBER() OVER (ORDER BY l.AccountingDocument_DateDoc, l.AccountingDocument_Number, l.AccountingDocument_ID, l.AccountingDocDetail_Row, l.AccountingDocDetail_ID) AS RowNum,
		SUM(l.Amount) OVER (ORDER BY l.AccountingDocument_DateDoc, l.AccountingDocument_Number, l.AccountingDocument_ID, l.AccountingDocDetail_Row,
			l.AccountingDocDetail_ID ROWS UNBOUNDED PRECEDING) AS RemainRunningTotal
	FROM lines l;
GO

-- One page of the Paypayment lines of dbo.RecivePayJournalRows with account level, document type and float code titles.
CREATE OR ALTER PROCEDURE dbo.sp_AllPayJournal
	@myUSID INT,
	@myUsers INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromNumber INT,
	@myToNumber INT,
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT,
	@myDocumentTypeID INT,
	@myFloatID INT,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowNum] BIGINT NULL,
		[AccountingDocDetail_AccDocumentID] INT NULL,
		[AccountingDocument_IDCode] MONEY NULL,
		[AccountingDocument_DateDoc] DATETIME NULL,
		[AccountingDocDetail_CreditorAmount] MONEY NULL,
		[AccountingDocument_ReferID] INT NULL,
		[AccountingDocDetail_CurrencyPrice] MONEY NULL,
		[Coding_Coding] BIGINT NULL,
		[Coding_Title] NVARCHAR(MAX) NULL,
		[title] NVARCHAR(MAX) NULL,
		[AccountingDocument_Number] INT NULL,
		[AccountingDocument_BillNumber] MONEY NULL,
		[AccountingDocument_Description] NVARCHAR(MAX) NULL,
		[tafzil2] NVARCHAR(MAX) NULL,
		[tafzil1] NVARCHAR(MAX) NULL,
		[Moin] NVARCHAR(MAX) NULL,
		[kol] NVARCHAR(MAX) NULL,
		[GroupAll] NVARCHAR(MAX) NULL,
		[DocumentType_Title] NVARCHAR(MAX) NULL,
		[floatCode_Title] NVARCHAR(MAX) NULL,
		[RemainRunningTotal] MONEY NULL
	);
	INSERT INTO @Result ([RowNum], [AccountingDocDetail_AccDocumentID], [AccountingDocument_IDCode], [AccountingDocument_DateDoc], [AccountingDocDetail_CreditorAmount], [AccountingDocument_ReferID], [AccountingDocDetail_CurrencyPrice], [Coding_Coding], [Coding_Title], [title], [AccountingDocument_Number], [AccountingDocument_BillNumber], [AccountingDocument_Description], [tafzil2], [tafzil1], [Moin], [kol], [GroupAll], [DocumentType_Title], [floatCode_Title], [RemainRunningTotal])
	SELECT j.RowNum, j.AccountingDocDetail_AccDocumentID, j.AccountingDocument_IDCode, j.AccountingDocument_DateDoc, j.Amount,
		j.AccountingDocument_ReferID, j.AccountingDocDetail_CurrencyPrice, j.AccountingDocDetail_Coding, c.Coding_Title, r.Refer_Name,
		j.AccountingDocument_Number, j.AccountingDocument_BillNumber, j.AccountingDocument_Description,
		dbo.CodingLevelTitle(j.AccountingDocDetail_Coding, 14), dbo.CodingLevelTitle(j.AccountingDocDetail_Coding, 10),
		dbo.CodingLevelTitle(j.AccountingDocDetail_Coding, 5), dbo.CodingLevelTitle(j.AccountingDocDetail_Coding, 3),
		dbo.CodingLevelTitle(j.AccountingDocDetail_Coding, 1), dt.DocumentType_Title, f.floatCode_Title, j.RemainRunningTotal
	FROM dbo.RecivePayJournalRows(2, @myUsers, @myFromDate, @myToDate, @myFromNumber, @myToNumber, @myFromtime, @myToTime, @myReferID,
		@myDocumentTypeID, @myFloatID) j
	LEFT JOIN dbo.Coding c ON c.Coding_Coding = j.AccountingDocDetail_Coding AND ISNULL(c.Coding_Recycle, 0) = 0
	LEFT JOIN dbo.Refer r ON r.Refer_ID = j.AccountingDocument_ReferID
	LEFT JOIN dbo.DocumentType dt ON dt.DocumentType_ID = j.AccountingDocument_DocumentType
	LEFT JOIN dbo.floatCode f ON f.ID = j.AccountingDocDetail_floatCodeID
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR j.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [RowNum], [AccountingDocDetail_AccDocumentID], [AccountingDocument_IDCode], [AccountingDocument_DateDoc], [AccountingDocDetail_CreditorAmount], [AccountingDocument_ReferID], [AccountingDocDetail_CurrencyPrice], [Coding_Coding], [Coding_Title], [title], [AccountingDocument_Number], [AccountingDocument_BillNumber], [AccountingDocument_Description], [tafzil2], [tafzil1], [Moin], [kol], [GroupAll], [DocumentType_Title], [floatCode_Title], [RemainRunningTotal] FROM @Result ORDER BY [RowNum];
END
GO

-- Count and total of sp_AllPayJournal's lines over every page.
CREATE OR ALTER PROCEDURE dbo.sp_AllPayJournalRowCount
	@myUSID INT,
	@myUsers INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromNumber INT,
	@myToNumber INT,
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT,
	@myDocumentTypeID INT,
	@myFloatID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[CountAllRow] INT NULL,
		[SumCreditorAmountAll] MONEY NULL
	);
	INSERT INTO @Result ([CountAllRow], [SumCreditorAmountAll])
	SELECT COUNT(*), ISNULL(SUM(j.Amount), 0)
	FROM dbo.RecivePayJournalRows(2, @myUsers, @myFromDate, @myToDate, @myFromNumber, @myToNumber, @myFromtime, @myToTime, @myReferID,
		@myDocumentTypeID, @myFloatID) j;
	SELECT [CountAllRow], [SumCreditorAmountAll] FROM @Result;
END
GO

-- One page of the receiptRecive lines of dbo.RecivePayJournalRows with account level, document type and float code titles.
CREATE OR ALTER PROCEDURE dbo.sp_AllReciveJournal
	@myUSID INT,
	@myUsers INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromNumber INT,
	@myToNumber INT,
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT,
	@myDocumentTypeID INT,
	@myFloatID INT,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowNum] BIGINT NULL,
		[AccountingDocDetail_AccDocumentID] INT NULL,
		[AccountingDocument_IDCode] MONEY NULL,
		[AccountingDocument_DateDoc] DATETIME NULL,
		[AccountingDocDetail_DebtorAmount] MONEY NULL,
		[AccountingDocument_ReferID] INT NULL,
		[AccountingDocDetail_CurrencyPrice] MONEY NULL,
		[Coding_Coding] BIGINT NULL,
		[Coding_Title] NVARCHAR(MAX) NULL,
		[title] NVARCHAR(MAX) NULL,
		[AccountingDocument_Number] INT NULL,
		[AccountingDocument_BillNumber] MONEY NULL,
		[AccountingDocument_Description] NVARCHAR(MAX) NULL,
		[tafzil2] NVARCHAR(MAX) NULL,
		[tafzil1] NVARCHAR(MAX) NULL,
		[Moin] NVARCHAR(MAX) NULL,
		[kol] NVARCHAR(MAX) NULL,
		[GroupAll] NVARCHAR(MAX) NULL,
		[DocumentType_Title] NVARCHAR(MAX) NULL,
		[floatCode_Title] NVARCHAR(MAX) NULL,
		[RemainRunningTotal] MONEY NULL
	);
	INSERT INTO @Result ([RowNum], [AccountingDocDetail_AccDocumentID], [AccountingDocument_IDCode], [AccountingDocument_DateDoc], [AccountingDocDetail_DebtorAmount], [AccountingDocument_ReferID], [AccountingDocDetail_CurrencyPrice], [Coding_Coding], [Coding_Title], [title], [AccountingDocument_Number], [AccountingDocument_BillNumber], [AccountingDocument_Description], [tafzil2], [tafzil1], [Moin], [kol], [GroupAll], [DocumentType_Title], [floatCode_Title], [RemainRunningTotal])
	SELECT j.RowNum, j.AccountingDocDetail_AccDocumentID, j.AccountingDocument_IDCode, j.AccountingDocument_DateDoc, j.Amount,
		j.AccountingDocument_ReferID, j.AccountingDocDetail_CurrencyPrice, j.AccountingDocDetail_Coding, c.Coding_Title, r.Refer_Name,
		j.AccountingDocument_Number, j.AccountingDocument_BillNumber, j.AccountingDocument_Description,
		dbo.CodingLevelTitle(j.AccountingDocDetail_Coding, 14), dbo.CodingLevelTitle(j.AccountingDocDetail_Coding, 10),
		dbo.CodingLevelTitle(j.AccountingDocDetail_Coding, 5), dbo.CodingLevelTitle(j.AccountingDocDetail_Coding, 3),
		dbo.CodingLevelTitle(j.AccountingDocDetail_Coding, 1), dt.DocumentType_Title, f.floatCode_Title, j.RemainRunningTotal
	FROM dbo.RecivePayJournalRows(1, @myUsers, @myFromDate, @myToDate, @myFromNumber, @myToNumber, @myFromtime, @myToTime, @myReferID,
		@myDocumentTypeID, @myFloatID) j
	LEFT JOIN dbo.Coding c ON c.Coding_Coding = j.AccountingDocDetail_Coding AND ISNULL(c.Coding_Recycle, 0) = 0
	LEFT JOIN dbo.Refer r ON r.Refer_ID = j.AccountingDocument_ReferID
	LEFT JOIN dbo.DocumentType dt ON dt.DocumentType_ID = j.AccountingDocument_DocumentType
	LEFT JOIN dbo.floatCode f ON f.ID = j.AccountingDocDetail_floatCodeID
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR j.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [RowNum], [AccountingDocDetail_AccDocumentID], [AccountingDocument_IDCode], [AccountingDocument_DateDoc], [AccountingDocDetail_DebtorAmount], [AccountingDocument_ReferID], [AccountingDocDetail_CurrencyPrice], [Coding_Coding], [Coding_Title], [title], [AccountingDocument_Number], [AccountingDocument_BillNumber], [AccountingDocument_Description], [tafzil2], [tafzil1], [Moin], [kol], [GroupAll], [DocumentType_Title], [floatCode_Title], [RemainRunningTotal] FROM @Result ORDER BY [RowNum];
END
GO

-- Count and total of sp_AllReciveJournal's lines over every page.
CREATE OR ALTER PROCEDURE dbo.sp_AllReciveJournalRowCount
	@myUSID INT,
	@myUsers INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromNumber INT,
	@myToNumber INT,
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT,
	@myDocumentTypeID INT,
	@myFloatID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[CountAllRow] INT NULL,
		[SumDebtorAmountAll] MONEY NULL
	);
	INSERT INTO @Result ([CountAllRow], [SumDebtorAmountAll])
	SELECT COUNT(*), ISNULL(SUM(j.Amount), 0)
	FROM dbo.RecivePayJournalRows(1, @myUsers, @myFromDate, @myToDate, @myFromNumber, @myToNumber, @myFromtime, @myToTime, @myReferID,
		@myDocumentTypeID, @myFloatID) j;
	SELECT [CountAllRow], [SumDebtorAmountAll] FROM @Result;
END
GO

-- The receipts and payments to repair (LoadRecive/LoadPay save them again): live ones whose
-- live bank operation lies on another accounting document than their own.
CREATE OR ALTER PROCEDURE dbo.sp_ALLRecivePayTarmim
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[BankOperation_RecivePaymentID] INT NULL
	);
	INSERT INTO @Result ([BankOperation_RecivePaymentID])
	SELECT DISTINCT b.BankOperation_RecivePaymentID
	FROM dbo.BankOperation b
	INNER JOIN dbo.RecivePayment rp ON rp.RecivePayment_ID = b.BankOperation_RecivePaymentID
	WHERE ISNULL(b.BankOperation_Recycle, 0) = 0 AND ISNULL(rp.RecivePayment_Recycle, 0) = 0
		AND ISNULL(b.BankOperation_AccDocumentID, 0) <> ISNULL(rp.RecivePayment_AccountDoc_ID, 0);
	SELECT [BankOperation_RecivePaymentID] FROM @Result;
END
GO

-- The consigned goods the consignment report filters (bill number or range, user, person,
-- product, start dates and times, guaranty certificate, card number, status), numbered newest
-- first.
CREATE OR ALTER FUNCTION dbo.AmanatKalaRows(@myFixBillNumber BIGINT, @myUsers INT, @myCustomerId BIGINT, @myProductId BIGINT, @myFromDate DATE,
	@myToDate DATE, @myFromNumber INT, @myToNumber INT, @myFromtime TIME, @myToTime TIME, @myGurantyCertificate NVARCHAR(MAX),
	@myCardNumber INT, @myStatus BIT)
RETURNS TABLE
AS
RETURN
	SELECT a.*, ROW_NUMBER() OVER (ORDER BY a.AmanatKala_DatetimeStart DESC, a.ID DESC) AS RowNum
	FROM dbo.AmanatKala a
	WHERE ISNULL(a.AmanatKala_Recycled, 0) = 0
		AND (@myFixBillNumber IS NULL OR a.AmanatKala_BillNumber = @myFixBillNumber)
		AND (@myUsers IS NULL OR a.USID = @myUsers)
		AND (@myCustomerId IS NULL OR a.AmanatKala_CustomerId = @myCustomerId)
		AND (@myProductId IS NULL OR a.AmanatKala_ProductId = @myProductId)
		AND (@myFromDate IS NULL OR CAST(a.AmanatKala_DatetimeStart AS DATE) >= @myFromDate)
		AND (@myToDate IS NULL OR CAST(a.AmanatKala_DatetimeStart AS DATE) <= @myToDate)
		AND (@myFromNumber IS NULL OR a.AmanatKala_BillNumber >= @myFromNumber)
		AND (@myToNumber IS NULL OR a.AmanatKala_BillNumber <= @myToNumber)
		AND (@myFromtime IS NULL OR CAST(a.AmanatKala_DatetimeStart AS TIME) >= @myFromtime)
		AND (@myToTime IS NULL OR CAST(a.AmanatKala_DatetimeStart AS TIME) <= @myToTime)
		AND (ISNULL(@myGurantyCertificate, '') = '' OR a.AmanatKala_GuarantyCertificate LIKE '%' + @myGurantyCertificate + '%')
		AND (@myCardNumber IS NULL OR a.AmanatKala_CardNumber = CAST(@myCardNumber AS NVARCHAR(20)))
		AND (@myStatus IS NULL OR ISNULL(a.AmanatKala_Status, 0) = @myStatus);
GO

-- One page of dbo.AmanatKalaRows with the person, product and recording user.
CREATE OR ALTER PROCEDURE dbo.sp_AmanatKalaAll
	@myUSID INT,
	@myFixBillNumber BIGINT,
	@myUsers INT,
	@myCustomerId BIGINT,
	@myProductId BIGINT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromNumber INT,
	@myToNumber INT,
	@myFromtime TIME,
	@myToTime TIME,
	@myGurantyCertificate NVARCHAR(MAX),
	@myCardNumber INT,
	@myStatus BIT,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowNum] BIGINT NULL,
		[CustomerNameFamily] NVARCHAR(MAX) NULL,
		[Customer_ID] INT NULL,
		[Product_Name] NVARCHAR(MAX) NULL,
		[Product_ID] INT NULL,
		[ID] INT NOT NULL,
		[AmanatKala_BillNumber] BIGINT NULL,
		[AmanatKala_DatetimeStart] DATETIME NULL,
		[AmanatKala_DatetimeEnd] DATETIME NULL,
		[AmanatKala_CustomerId] INT NULL,
		[AmanatKala_ProductId] INT NULL,
		[AmanatKala_GuarantyCertificate] NVARCHAR(MAX) NULL,
		[DateSet] DATETIME NULL,
		[USID] INT NULL,
		[AmanatKala_Status] BIT NULL,
		[AmanatKala_CardNumber] NVARCHAR(MAX) NULL,
		[UserNameFamily] NVARCHAR(MAX) NULL
	);
	INSERT INTO @Result ([RowNum], [CustomerNameFamily], [Customer_ID], [Product_Name], [Product_ID], [ID], [AmanatKala_BillNumber], [AmanatKala_DatetimeStart], [AmanatKala_DatetimeEnd], [AmanatKala_CustomerId], [AmanatKala_ProductId], [AmanatKala_GuarantyCertificate], [DateSet], [USID], [AmanatKala_Status], [AmanatKala_CardNumber], [UserNameFamily])
	SELECT a.RowNum, LTRIM(ISNULL(cu.Customer_Name, '') + ' ' + ISNULL(cu.Customer_family, '')), cu.Customer_ID, p.Product_Name, p.Product_ID,
		a.ID, a.AmanatKala_BillNumber, a.AmanatKala_DatetimeStart, a.AmanatKala_DatetimeEnd, a.AmanatKala_CustomerId, a.AmanatKala_ProductId,
		a.AmanatKala_GuarantyCertificate, a.DateSet, a.USID, a.AmanatKala_Status, a.AmanatKala_CardNumber,
		LTRIM(ISNULL(us.Users_Name, '') + ' ' + ISNULL(us.Users_Family, ''))
	FROM dbo.AmanatKalaRows(@myFixBillNumber, @myUsers, @myCustomerId, @myProductId, @myFromDate, @myToDate, @myFromNumber, @myToNumber,
		@myFromtime, @myToTime, @myGurantyCertificate, @myCardNumber, @myStatus) a
	LEFT JOIN dbo.Customer cu ON cu.Customer_ID = a.AmanatKala_CustomerId
	LEFT JOIN dbo.Product p ON p.Product_ID = a.AmanatKala_ProductId
	LEFT JOIN dbo.[User] us ON us.Users_ID = a.USID
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR a.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [RowNum], [CustomerNameFamily], [Customer_ID], [Product_Name], [Product_ID], [ID], [AmanatKala_BillNumber], [AmanatKala_DatetimeStart], [AmanatKala_DatetimeEnd], [AmanatKala_CustomerId], [AmanatKala_ProductId], [AmanatKala_GuarantyCertificate], [DateSet], [USID], [AmanatKala_Status], [AmanatKala_CardNumber], [UserNameFamily] FROM @Result ORDER BY [RowNum];
END
GO

-- How many consigned goods sp_AmanatKalaAll pages through (same filters).
CREATE OR ALTER PROCEDURE dbo.sp_AmanatKalaAllRowCount
	@myUSID INT,
	@myFixBillNumber BIGINT,
	@myUsers INT,
	@myCustomerId BIGINT,
	@myProductId BIGINT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromNumber INT,
	@myToNumber INT,
	@myFromtime TIME,
	@myToTime TIME,
	@myGurantyCertificate NVARCHAR(MAX),
	@myCardNumber INT,
	@myStatus BIT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowCountAll] INT NULL
	);
	INSERT INTO @Result ([RowCountAll])
	SELECT COUNT(*) FROM dbo.AmanatKalaRows(@myFixBillNumber, @myUsers, @myCustomerId, @myProductId, @myFromDate, @myToDate, @myFromNumber,
		@myToNumber, @myFromtime, @myToTime, @myGurantyCertificate, @myCardNumber, @myStatus) a;
	SELECT [RowCountAll] FROM @Result;
END
GO

-- Every stock movement of the live invoices and storage slips, as the product cardex
-- (CreateCardex) counts them: refer 1, 32, 34 and 37 bring goods into the line's store, 2, 31,
-- 35 and 36 take them out, and a move (38) takes them out of the line's store into
-- Factor_FinalStoreID. Qty is signed (+ in, - out).
CREATE OR ALTER FUNCTION dbo.StockMoves()
RETURNS TABLE
AS
RETURN
	SELECT fd.FactorDetail_ID, f.Factor_ID, f.Factor_ReferID, f.Factor_FactorNum, f.Factor_FactorDate, f.Factor_CustomerID, fd.FactorDetail_ProductID,
		fd.FactorDetail_StoreID AS StoreID, fd.FactorDetail_FeeAmount, fd.FactorDetail_TotalAmount,
		CASE WHEN f.Factor_ReferID IN (1, 32, 34, 37) THEN ISNULL(fd.FactorDetail_Count, 0) ELSE -ISNULL(fd.FactorDetail_Count, 0) END AS Qty
	FROM dbo.FactorDetail fd
	INNER JOIN dbo.Factor f ON f.Factor_ID = fd.FactorDetail_FactorID
	WHERE ISNULL(f.Factor_Recycle, 0) = 0 AND f.Factor_ReferID IN (1, 32, 34, 37, 2, 31, 35, 36, 38)
	UNION ALL
	SELECT fd.FactorDetail_ID, f.Factor_ID, f.Factor_ReferID, f.Factor_FactorNum, f.Factor_FactorDate, f.Factor_CustomerID, fd.FactorDetail_ProductID,
		fd.Factor_FinalStoreID, fd.FactorDetail_FeeAmount, fd.FactorDetail_TotalAmount, ISNULL(fd.FactorDetail_Count, 0)
	FROM dbo.FactorDetail fd
	INNER JOIN dbo.Factor f ON f.Factor_ID = fd.FactorDetail_FactorID
	WHERE ISNULL(f.Factor_Recycle, 0) = 0 AND f.Factor_ReferID = 38;
GO

-- Stock statistics a product (product statistics report, warehouse counting): the stock in the
-- chosen store or store group up to @myToDate (SumProduct_Count) and today (SumProduct_Count2),
-- in every store up to @myToDate, the average buy fee up to then, the last sale and buy dates
-- and the product's units and group; without @myIsShowAllProduct only products holding stock.
CREATE OR ALTER PROCEDURE dbo.sp_AmarProduct2
	@myUSID INT,
	@myproductId INT,
	@myStoreId INT,
	@myStoreGroupID INT,
	@myToDate DATE,
	@myGroupId INT,
	@myParentCode BIGINT,
	@myIsShowAllProduct BIT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Product_ID] INT NOT NULL,
		[SumProduct_Count] DECIMAL(18,2) NULL,
		[Product_Code] BIGINT NULL,
		[Product_Name] NVARCHAR(MAX) NULL,
		[Product_ShortName] NVARCHAR(MAX) NULL,
		[Product_PrimerySerial] NVARCHAR(MAX) NULL,
		[Product_ParentCode] BIGINT NULL,
		[SumProduct_Count2] DECIMAL(18,2) NULL,
		[MojodiKol_toDate] INT NULL,
		[avgFee_until_ToDate] INT NULL,
		[Product_PrimeryFiSale] MONEY NULL,
		[Product_AvgFeeBuy] INT NULL,
		[LastSeleDate] DATETIME NULL,
		[LastBuyDate] DATETIME NULL,
		[Product_LastFeeBuy] INT NULL,
		[Product_LatinName] NVARCHAR(MAX) NULL,
		[Product_MaxOrderPoint] FLOAT NULL,
		[Product_MinOrderPoint] FLOAT NULL,
		[GroupHeaderName] NVARCHAR(MAX) NULL,
		[Product_Visit] INT NULL,
		[Product_UnitThirdName] NVARCHAR(MAX) NULL,
		[Product_UnitSecondName] NVARCHAR(MAX) NULL,
		[Product_UnitFirstNme] NVARCHAR(MAX) NULL,
		[Product_GroupID] INT NULL,
		[ProductGroup_Group] NVARCHAR(MAX) NULL,
		[Product_RatioThirdToSecond] FLOAT NULL,
		[Product_RatioSecondTofirst] FLOAT NULL
	);
	WITH st AS (
		SELECT m.FactorDetail_ProductID,
			SUM(CASE WHEN (@myToDate IS NULL OR CAST(m.Factor_FactorDate AS DATE) <= @myToDate)
				AND (@myStoreId IS NULL OR m.StoreID = @myStoreId) AND (@myStoreGroupID IS NULL OR s.Storage_GroupNumber = @myStoreGroupID) THEN m.Qty ELSE 0 END) AS InStore,
			SUM(CASE WHEN (@myStoreId IS NULL OR m.StoreID = @myStoreId) AND (@myStoreGroupID IS NULL OR s.Storage_GroupNumber = @myStoreGroupID) THEN m.Qty ELSE 0 END) AS InStoreNow,
			SUM(CASE WHEN @myToDate IS NULL OR CAST(m.Factor_FactorDate AS DATE) <= @myToDate THEN m.Qty ELSE 0 END) AS AllStores,
			SUM(CASE WHEN m.Factor_ReferID = 1 AND (@myToDate IS NULL OR CAST(m.Factor_FactorDate AS DATE) <= @myToDate) THEN m.FactorDetail_TotalAmount END)
				/ NULLIF(SUM(CASE WHEN m.Factor_ReferID = 1 AND (@myToDate IS NULL OR CAST(m.Factor_FactorDate AS DATE) <= @myToDate) THEN m.Qty END), 0) AS AvgFee,
			MAX(CASE WHEN m.Factor_ReferID = 2 THEN m.Factor_FactorDate END) AS LastSale,
			MAX(CASE WHEN m.Factor_ReferID = 1 THEN m.Factor_FactorDate END) AS LastBuy
		FROM dbo.StockMoves() m
		LEFT JOIN dbo.Storage s ON s.Storage_ID = m.StoreID
		GROUP BY m.FactorDetail_ProductID
	)
	INSERT INTO @Result ([Product_ID], [SumProduct_Count], [Product_Code], [Product_Name], [Product_ShortName], [Product_PrimerySerial], [Product_ParentCode], [SumProduct_Count2], [MojodiKol_toDate], [avgFee_until_ToDate], [Product_PrimeryFiSale], [Product_AvgFeeBuy], [LastSeleDate], [LastBuyDate], [Product_LastFeeBuy], [Product_LatinName], [Product_MaxOrderPoint], [Product_MinOrderPoint], [GroupHeaderName], [Product_Visit], [Product_UnitThirdName], [Product_UnitSecondName], [Product_UnitFirstNme], [Product_GroupID], [ProductGroup_Group], [Product_RatioThirdToSecond], [Product_RatioSecondTofirst])
	SELECT p.Product_ID, ISNULL(st.InStore, 0), p.Product_Code, p.Product_Name, p.Product_ShortName, p.Product_PrimerySerial, p.Product_ParentCode,
		ISNULL(st.InStoreNow, 0), CAST(ISNULL(st.AllStores, 0) AS INT), CAST(st.AvgFee AS INT), p.Product_PrimeryFiSale, CAST(p.Product_AvgFeeBuy AS INT),
		st.LastSale, st.LastBuy, CAST(p.Product_LastFeeBuy AS INT), p.Product_LatinName, p.Product_MaxOrderPoint, p.Product_MinOrderPoint,
		hp.Product_Name, p.Product_Visit, u3.Unit_Unit, u2.Unit_Unit, u1.Unit_Unit, p.Product_GroupID, g.ProductGroup_Group,
		p.Product_RatioThirdToSecond, p.Product_RatioSecondTofirst
	FROM dbo.Product p
	LEFT JOIN st ON st.FactorDetail_ProductID = p.Product_ID
	LEFT JOIN dbo.Product hp ON hp.Product_Code = p.Product_ParentCode AND ISNULL(hp.Product_Recycle, 0) = 0
	LEFT JOIN dbo.ProductGroup g ON g.ProductGroup_ID = p.Product_GroupID
	LEFT JOIN dbo.Unit u1 ON u1.Unit_ID = p.Product_UnitFirst_ID
	LEFT JOIN dbo.Unit u2 ON u2.Unit_ID = p.Product_UnitSecond
	LEFT JOIN dbo.Unit u3 ON u3.Unit_ID = p.Product_UnitThird
	WHERE ISNULL(p.Product_Recycle, 0) = 0
		AND (@myproductId IS NULL OR p.Product_ID = @myproductId)
		AND (@myGroupId IS NULL OR p.Product_GroupID = @myGroupId)
		AND (@myParentCode IS NULL OR p.Product_ParentCode = @myParentCode)
		AND (ISNULL(@myIsShowAllProduct, 0) = 1 OR ISNULL(st.InStore, 0) <> 0);
	SELECT [Product_ID], [SumProduct_Count], [Product_Code], [Product_Name], [Product_ShortName], [Product_PrimerySerial], [Product_ParentCode], [SumProduct_Count2], [MojodiKol_toDate], [avgFee_until_ToDate], [Product_PrimeryFiSale], [Product_AvgFeeBuy], [LastSeleDate], [LastBuyDate], [Product_LastFeeBuy], [Product_LatinName], [Product_MaxOrderPoint], [Product_MinOrderPoint], [GroupHeaderName], [Product_Visit], [Product_UnitThirdName], [Product_UnitSecondName], [Product_UnitFirstNme], [Product_GroupID], [ProductGroup_Group], [Product_RatioThirdToSecond], [Product_RatioSecondTofirst] FROM @Result ORDER BY [Product_Code];
END
GO

-- Stock statistics of the products bought (refer 1) from one person: stock in the chosen store
-- up to @myToDate, last sale and buy dates, units and group.
CREATE OR ALTER PROCEDURE dbo.sp_AmarProduct_buy_from_one_Customer
	@myUSID INT,
	@myproductId INT,
	@myStoreId INT,
	@myToDate DATE,
	@myGroupId INT,
	@myParentCode BIGINT,
	@myCustomerID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Product_PrimeryFiSale] MONEY NULL,
		[SumProduct_Count] INT NULL,
		[Product_AvgFeeBuy] INT NULL,
		[LastSeleDate] DATETIME NULL,
		[LastBuyDate] DATETIME NULL,
		[Product_LastFeeBuy] DECIMAL(18,2) NULL,
		[Product_LatinName] NVARCHAR(MAX) NULL,
		[Product_MaxOrderPoint] FLOAT NULL,
		[Product_MinOrderPoint] FLOAT NULL,
		[GroupHeaderName] NVARCHAR(MAX) NULL,
		[Product_ParentCode] BIGINT NULL,
		[Product_PrimerySerial] NVARCHAR(MAX) NULL,
		[Product_Name] NVARCHAR(MAX) NULL,
		[Product_ID] INT NOT NULL,
		[Product_Code] BIGINT NULL,
		[Product_Visit] INT NULL,
		[Product_UnitThirdName] NVARCHAR(MAX) NULL,
		[Product_UnitSecondName] NVARCHAR(MAX) NULL,
		[Product_UnitFirstNme] NVARCHAR(MAX) NULL,
		[Product_ShortName] NVARCHAR(MAX) NULL,
		[Product_GroupID] INT NULL,
		[ProductGroup_Group] NVARCHAR(MAX) NULL
	);
	WITH st AS (
		SELECT m.FactorDetail_ProductID,
			SUM(CASE WHEN (@myToDate IS NULL OR CAST(m.Factor_FactorDate AS DATE) <= @myToDate) AND (@myStoreId IS NULL OR m.StoreID = @myStoreId) THEN m.Qty ELSE 0 END) AS InStore,
			MAX(CASE WHEN m.Factor_ReferID = 2 THEN m.Factor_FactorDate END) AS LastSale,
			MAX(CASE WHEN m.Factor_ReferID = 1 THEN m.Factor_FactorDate END) AS LastBuy,
			MAX(CASE WHEN m.Factor_ReferID = 1 AND m.Factor_CustomerID = @myCustomerID THEN 1 ELSE 0 END) AS BoughtFrom
		FROM dbo.StockMoves() m
		GROUP BY m.FactorDetail_ProductID
	)
	INSERT INTO @Result ([Product_PrimeryFiSale], [SumProduct_Count], [Product_AvgFeeBuy], [LastSeleDate], [LastBuyDate], [Product_LastFeeBuy], [Product_LatinName], [Product_MaxOrderPoint], [Product_MinOrderPoint], [GroupHeaderName], [Product_ParentCode], [Product_PrimerySerial], [Product_Name], [Product_ID], [Product_Code], [Product_Visit], [Product_UnitThirdName], [Product_UnitSecondName], [Product_UnitFirstNme], [Product_ShortName], [Product_GroupID], [ProductGroup_Group])
	SELECT p.Product_PrimeryFiSale, CAST(ISNULL(st.InStore, 0) AS INT), CAST(p.Product_AvgFeeBuy AS INT), st.LastSale, st.LastBuy, p.Product_LastFeeBuy,
		p.Product_LatinName, p.Product_MaxOrderPoint, p.Product_MinOrderPoint, hp.Product_Name, p.Product_ParentCode, p.Product_PrimerySerial,
		p.Product_Name, p.Product_ID, p.Product_Code, p.Product_Visit, u3.Unit_Unit, u2.Unit_Unit, u1.Unit_Unit, p.Product_ShortName,
		p.Product_GroupID, g.ProductGroup_Group
	FROM dbo.Product p
	INNER JOIN st ON st.FactorDetail_ProductID = p.Product_ID AND st.BoughtFrom = 1
	LEFT JOIN dbo.Product hp ON hp.Product_Code = p.Product_ParentCode AND ISNULL(hp.Product_Recycle, 0) = 0
	LEFT JOIN dbo.ProductGroup g ON g.ProductGroup_ID = p.Product_GroupID
	LEFT JOIN dbo.Unit u1 ON u1.Unit_ID = p.Product_UnitFirst_ID
	LEFT JOIN dbo.Unit u2 ON u2.Unit_ID = p.Product_UnitSecond
	LEFT JOIN dbo.Unit u3 ON u3.Unit_ID = p.Product_UnitThird
	WHERE ISNULL(p.Product_Recycle, 0) = 0
		AND (@myproductId IS NULL OR p.Product_ID = @myproductId)
		AND (@myGroupId IS NULL OR p.Product_GroupID = @myGroupId)
		AND (@myParentCode IS NULL OR p.Product_ParentCode = @myParentCode);
	SELECT [Product_PrimeryFiSale], [SumProduct_Count], [Product_AvgFeeBuy], [LastSeleDate], [LastBuyDate], [Product_LastFeeBuy], [Product_LatinName], [Product_MaxOrderPoint], [Product_MinOrderPoint], [GroupHeaderName], [Product_ParentCode], [Product_PrimerySerial], [Product_Name], [Product_ID], [Product_Code], [Product_Visit], [Product_UnitThirdName], [Product_UnitSecondName], [Product_UnitFirstNme], [Product_ShortName], [Product_GroupID], [ProductGroup_Group] FROM @Result ORDER BY [Product_Code];
END
GO

-- The stock a product holds from the invoice lines (dbo.StockMoves) in a store, up to a date,
-- of one refer when given; one page of products in id order.
CREATE OR ALTER PROCEDURE dbo.sp_AmarProductFromFacror
	@myUSID INT,
	@myproductId INT,
	@myStoreId INT,
	@myToDate DATE,
	@myReferID INT,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[CountProduct] INT NULL,
		[Product_ID] INT NULL
	);
	WITH st AS (
		SELECT m.FactorDetail_ProductID, SUM(m.Qty) AS CountProduct,
			ROW_NUMBER() OVER (ORDER BY m.FactorDetail_ProductID) AS RowNum
		FROM dbo.StockMoves() m
		WHERE (@myproductId IS NULL OR m.FactorDetail_ProductID = @myproductId)
			AND (@myStoreId IS NULL OR m.StoreID = @myStoreId)
			AND (@myToDate IS NULL OR CAST(m.Factor_FactorDate AS DATE) <= @myToDate)
			AND (@myReferID IS NULL OR m.Factor_ReferID = @myReferID)
		GROUP BY m.FactorDetail_ProductID
	)
	INSERT INTO @Result ([CountProduct], [Product_ID])
	SELECT CAST(st.CountProduct AS INT), st.FactorDetail_ProductID
	FROM st
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR st.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [CountProduct], [Product_ID] FROM @Result ORDER BY [Product_ID];
END
GO

-- sp_AmarProduct2's stock statistics with the product's attributes (title: value, comma
-- separated), for a store up to a date; @AsShowJustMojodi keeps the products holding stock.
CREATE OR ALTER PROCEDURE dbo.sp_AmarProductWithAttribute
	@AsUSID INT,
	@AsStoreId INT,
	@AsToDate DATE,
	@AsGroupId INT,
	@AsParentCode NVARCHAR(18),
	@AsShowJustMojodi BIT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[AllAttributeTitle] NVARCHAR(MAX) NULL,
		[Product_PrimeryFiSale] MONEY NULL,
		[Product_LatinName] NVARCHAR(MAX) NULL,
		[Product_MaxOrderPoint] FLOAT NULL,
		[Product_MinOrderPoint] FLOAT NULL,
		[SumProduct_Count] DECIMAL(18,2) NULL,
		[Product_AvgFeeBuy] INT NULL,
		[GroupHeaderName] NVARCHAR(MAX) NULL,
		[Product_ParentCode] BIGINT NULL,
		[Product_UnitFirstNme] NVARCHAR(MAX) NULL,
		[Product_UnitSecondName] NVARCHAR(MAX) NULL,
		[Product_UnitThirdName] NVARCHAR(MAX) NULL,
		[Product_LastFeeBuy] INT NULL,
		[Product_PrimerySerial] NVARCHAR(MAX) NULL,
		[Product_Name] NVARCHAR(MAX) NULL,
		[Product_ID] INT NOT NULL,
		[Product_Code] BIGINT NULL,
		[Product_Visit] INT NULL,
		[Product_ShortName] NVARCHAR(MAX) NULL,
		[LastBuyDate] DATETIME NULL,
		[Product_GroupID] INT NULL,
		[ProductGroup_Group] NVARCHAR(MAX) NULL,
		[Product_RatioThirdToSecond] FLOAT NULL,
		[Product_RatioSecondTofirst] FLOAT NULL
	);
	WITH st AS (
		SELECT m.FactorDetail_ProductID,
			SUM(CASE WHEN (@AsToDate IS NULL OR CAST(m.Factor_FactorDate AS DATE) <= @AsToDate) AND (@AsStoreId IS NULL OR m.StoreID = @AsStoreId) THEN m.Qty ELSE 0 END) AS InStore,
			MAX(CASE WHEN m.Factor_ReferID = 1 THEN m.Factor_FactorDate END) AS LastBuy
		FROM dbo.StockMoves() m
		GROUP BY m.FactorDetail_ProductID
	)
	INSERT INTO @Result ([AllAttributeTitle], [Product_PrimeryFiSale], [Product_LatinName], [Product_MaxOrderPoint], [Product_MinOrderPoint], [SumProduct_Count], [Product_AvgFeeBuy], [GroupHeaderName], [Product_ParentCode], [Product_UnitFirstNme], [Product_UnitSecondName], [Product_UnitThirdName], [Product_LastFeeBuy], [Product_PrimerySerial], [Product_Name], [Product_ID], [Product_Code], [Product_Visit], [Product_ShortName], [LastBuyDate], [Product_GroupID], [ProductGroup_Group], [Product_RatioThirdToSecond], [Product_RatioSecondTofirst])
	SELECT STUFF((SELECT N', ' + a.Attribute_Title + N': ' + ISNULL(av.AttributeVlue_StringValue, CAST(pa.ProductAttribute_intValue AS NVARCHAR(40)))
			FROM dbo.ProductAttribute pa
			INNER JOIN dbo.Attribute a ON a.Attribute_ID = pa.ProductAttribute_Attribute_ID AND ISNULL(a.Attribute_Recycle, 0) = 0
			LEFT JOIN dbo.AttributeValue av ON av.AttributeVlue_ID = pa.ProductAttribute_AttributeValue_ID
			WHERE pa.ProductAttribute_Product_ID = p.Product_ID
			ORDER BY a.Attribute_ID FOR XML PATH(''), TYPE).value('.', 'NVARCHAR(MAX)'), 1, 2, N''),
		p.Product_PrimeryFiSale, p.Product_LatinName, p.Product_MaxOrderPoint, p.Product_MinOrderPoint, ISNULL(st.InStore, 0),
		CAST(p.Product_AvgFeeBuy AS INT), hp.Product_Name, p.Product_ParentCode, u1.Unit_Unit, u2.Unit_Unit, u3.Unit_Unit,
		CAST(p.Product_LastFeeBuy AS INT), p.Product_PrimerySerial, p.Product_Name, p.Product_ID, p.Product_Code, p.Product_Visit,
		p.Product_ShortName, st.LastBuy, p.Product_GroupID, g.ProductGroup_Group, p.Product_RatioThirdToSecond, p.Product_RatioSecondTofirst
	FROM dbo.Product p
	LEFT JOIN st ON st.FactorDetail_ProductID = p.Product_ID
	LEFT JOIN dbo.Product hp ON hp.Product_Code = p.Product_ParentCode AND ISNULL(hp.Product_Recycle, 0) = 0
	LEFT JOIN dbo.ProductGroup g ON g.ProductGroup_ID = p.Product_GroupID
	LEFT JOIN dbo.Unit u1 ON u1.Unit_ID = p.Product_UnitFirst_ID
	LEFT JOIN dbo.Unit u2 ON u2.Unit_ID = p.Product_UnitSecond
	LEFT JOIN dbo.Unit u3 ON u3.Unit_ID = p.Product_UnitThird
	WHERE ISNULL(p.Product_Recycle, 0) = 0
		AND (@AsGroupId IS NULL OR p.Product_GroupID = @AsGroupId)
		AND (ISNULL(@AsParentCode, '') = '' OR CAST(p.Product_ParentCode AS NVARCHAR(18)) = @AsParentCode)
		AND (ISNULL(@AsShowJustMojodi, 0) = 0 OR ISNULL(st.InStore, 0) <> 0);
	SELECT [AllAttributeTitle], [Product_PrimeryFiSale], [Product_LatinName], [Product_MaxOrderPoint], [Product_MinOrderPoint], [SumProduct_Count], [Product_AvgFeeBuy], [GroupHeaderName], [Product_ParentCode], [Product_UnitFirstNme], [Product_UnitSecondName], [Product_UnitThirdName], [Product_LastFeeBuy], [Product_PrimerySerial], [Product_Name], [Product_ID], [Product_Code], [Product_Visit], [Product_ShortName], [LastBuyDate], [Product_GroupID], [ProductGroup_Group], [Product_RatioThirdToSecond], [Product_RatioSecondTofirst] FROM @Result ORDER BY [Product_Code];
END
GO

-- Stock up to a date in every store with the weighted average buy fee (refer 1) up to then and
-- the fees of the last sale (2) and buy (1); without @myIsShowAllProduct only products holding
-- stock.
CREATE OR ALTER PROCEDURE dbo.sp_AmarProductWithAvgFee
	@myToDate DATE,
	@myGroupId INT,
	@myParentCode BIGINT,
	@myIsShowAllProduct BIT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Product_PrimeryFiSale] MONEY NULL,
		[Remain] MONEY NULL,
		[AvgFee] DECIMAL(18,2) NULL,
		[LastSellFee] DECIMAL(18,2) NULL,
		[LastBuyFee] DECIMAL(18,2) NULL,
		[Product_PrimerySerial] NVARCHAR(MAX) NULL,
		[Product_Name] NVARCHAR(MAX) NULL,
		[Product_ID] INT NULL,
		[Product_Code] BIGINT NULL,
		[Product_KeepDescription] NVARCHAR(MAX) NULL,
		[Product_Visit] INT NULL,
		[Product_MaxDegree] FLOAT NULL,
		[Product_MinDegree] FLOAT NULL,
		[Product_MinOrderPoint] FLOAT NULL,
		[Product_MaxOrderPoint] FLOAT NULL,
		[Product_GuaranteeDuration] INT NULL,
		[Product_UnitThirdName] NVARCHAR(MAX) NULL,
		[Product_UnitSecondName] NVARCHAR(MAX) NULL,
		[Product_UnitFirstNme] NVARCHAR(MAX) NULL,
		[Product_LatinName] NVARCHAR(MAX) NULL,
		[Product_MarkTitle] NVARCHAR(MAX) NULL,
		[Product_ShortName] NVARCHAR(MAX) NULL,
		[Product_ParentCode] BIGINT NULL,
		[Product_GroupID] INT NULL,
		[ProductGroup_Group] NVARCHAR(MAX) NULL
	);
	WITH st AS (
		SELECT m.FactorDetail_ProductID, SUM(m.Qty) AS Remain,
			SUM(CASE WHEN m.Factor_ReferID = 1 THEN m.FactorDetail_TotalAmount END) / NULLIF(SUM(CASE WHEN m.Factor_ReferID = 1 THEN m.Qty END), 0) AS AvgFee
		FROM dbo.StockMoves() m
		WHERE @myToDate IS NULL OR CAST(m.Factor_FactorDate AS DATE) <= @myToDate
		GROUP BY m.FactorDetail_ProductID
	)
	INSERT INTO @Result ([Product_PrimeryFiSale], [Remain], [AvgFee], [LastSellFee], [LastBuyFee], [Product_PrimerySerial], [Product_Name], [Product_ID], [Product_Code], [Product_KeepDescription], [Product_Visit], [Product_MaxDegree], [Product_MinDegree], [Product_MinOrderPoint], [Product_MaxOrderPoint], [Product_GuaranteeDuration], [Product_UnitThirdName], [Product_UnitSecondName], [Product_UnitFirstNme], [Product_LatinName], [Product_MarkTitle], [Product_ShortName], [Product_ParentCode], [Product_GroupID], [ProductGroup_Group])
	SELECT p.Product_PrimeryFiSale, ISNULL(st.Remain, 0), st.AvgFee,
		(SELECT TOP 1 m.FactorDetail_FeeAmount FROM dbo.StockMoves() m WHERE m.FactorDetail_ProductID = p.Product_ID AND m.Factor_ReferID = 2
			AND (@myToDate IS NULL OR CAST(m.Factor_FactorDate AS DATE) <= @myToDate) ORDER BY m.Factor_FactorDate DESC, m.FactorDetail_ID DESC),
		(SELECT TOP 1 m.FactorDetail_FeeAmount FROM dbo.StockMoves() m WHERE m.FactorDetail_ProductID = p.Product_ID AND m.Factor_ReferID = 1
			AND (@myToDate IS NULL OR CAST(m.Factor_FactorDate AS DATE) <= @myToDate) ORDER BY m.Factor_FactorDate DESC, m.FactorDetail_ID DESC),
		p.Product_PrimerySerial, p.Product_Name, p.Product_ID, p.Product_Code, p.Product_KeepDescription, p.Product_Visit, p.Product_MaxDegree,
		p.Product_MinDegree, p.Product_MinOrderPoint, p.Product_MaxOrderPoint, p.Product_GuaranteeDuration, u3.Unit_Unit, u2.Unit_Unit, u1.Unit_Unit,
		p.Product_LatinName, p.Product_MarkTitle, p.Product_ShortName, p.Product_ParentCode, p.Product_GroupID, g.ProductGroup_Group
	FROM dbo.Product p
	LEFT JOIN st ON st.FactorDetail_ProductID = p.Product_ID
	LEFT JOIN dbo.ProductGroup g ON g.ProductGroup_ID = p.Product_GroupID
	LEFT JOIN dbo.Unit u1 ON u1.Unit_ID = p.Product_UnitFirst_ID
	LEFT JOIN dbo.Unit u2 ON u2.Unit_ID = p.Product_UnitSecond
	LEFT JOIN dbo.Unit u3 ON u3.Unit_ID = p.Product_UnitThird
	WHERE ISNULL(p.Product_Recycle, 0) = 0
		AND (@myGroupId IS NULL OR p.Product_GroupID = @myGroupId)
		AND (@myParentCode IS NULL OR p.Product_ParentCode = @myParentCode)
		AND (ISNULL(@myIsShowAllProduct, 0) = 1 OR ISNULL(st.Remain, 0) <> 0);
	SELECT [Product_PrimeryFiSale], [Remain], [AvgFee], [LastSellFee], [LastBuyFee], [Product_PrimerySerial], [Product_Name], [Product_ID], [Product_Code], [Product_KeepDescription], [Product_Visit], [Product_MaxDegree], [Product_MinDegree], [Product_MinOrderPoint], [Product_MaxOrderPoint], [Product_GuaranteeDuration], [Product_UnitThirdName], [Product_UnitSecondName], [Product_UnitFirstNme], [Product_LatinName], [Product_MarkTitle], [Product_ShortName], [Product_ParentCode], [Product_GroupID], [ProductGroup_Group] FROM @Result ORDER BY [Product_Code];
END
GO

-- Each product's weighted average buy fee up to a date: the buy (1) and first-balance (51)
-- invoice lines' amounts over their counts, the purchases AVGProduct averages.
CREATE OR ALTER FUNCTION dbo.ProductAvgFee(@ToDate DATE)
RETURNS TABLE
AS
RETURN
	SELECT fd.FactorDetail_ProductID, SUM(fd.FactorDetail_TotalAmount) / NULLIF(SUM(fd.FactorDetail_Count), 0) AS AvgFee
	FROM dbo.FactorDetail fd
	INNER JOIN dbo.Factor f ON f.Factor_ID = fd.FactorDetail_FactorID
	WHERE ISNULL(f.Factor_Recycle, 0) = 0 AND f.Factor_ReferID IN (1, 51)
		AND (@ToDate IS NULL OR CAST(f.Factor_FactorDate AS DATE) <= @ToDate)
	GROUP BY fd.FactorDetail_ProductID;
GO

-- The active production formulas' consumed lines (type 1) with the stock of their store and
-- how many times the formula can be made from that stock (the least over its consumed lines).
CREATE OR ALTER PROCEDURE dbo.sp_AutomaticFormul
	@myUSID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Product_Code] BIGINT NULL,
		[StoreProduct_Count] MONEY NULL,
		[Product_Name] NVARCHAR(MAX) NULL,
		[ProduceDetail_StoreID] INT NULL,
		[ProduceDetail_QTY] FLOAT NULL,
		[ProduceDetail_ProductOrCustomerID] INT NULL,
		[tedad_ghabel_tolid] NVARCHAR(MAX) NULL,
		[formoul_ID] INT NOT NULL,
		[ProduceHeader_Title] NVARCHAR(MAX) NULL,
		[ProduceHeader_Date] DATETIME NULL,
		[row] BIGINT NULL
	);
	WITH lines AS (
		SELECT h.ID, h.ProduceHeader_Title, h.ProduceHeader_Date, d.ProduceDetail_ID, d.ProduceDetail_StoreID, d.ProduceDetail_QTY,
			d.ProduceDetail_ProductOrCustomerID,
			(SELECT SUM(sp.StoreProduct_Count) FROM dbo.StoreProduct sp
				WHERE sp.StoreProduct_ProductID = d.ProduceDetail_ProductOrCustomerID AND sp.StoreProduct_StorageID = d.ProduceDetail_StoreID) AS Stock
		FROM dbo.ProduceHeader h
		INNER JOIN dbo.ProduceDetail d ON d.ProduceDetail_HeaderID = h.ID
		WHERE ISNULL(h.ProduceHeader_Recycle, 0) = 0 AND ISNULL(h.ProduceHeader_isActive, 1) = 1
			AND ISNULL(d.ProduceDetail_Recycle, 0) = 0 AND d.ProduceDetail_Type = 1
	), can AS (
		SELECT l.*, MIN(FLOOR(ISNULL(l.Stock, 0) / NULLIF(l.ProduceDetail_QTY, 0))) OVER (PARTITION BY l.ID) AS CanMake
		FROM lines l
	)
	INSERT INTO @Result ([Product_Code], [StoreProduct_Count], [Product_Name], [ProduceDetail_StoreID], [ProduceDetail_QTY], [ProduceDetail_ProductOrCustomerID], [tedad_ghabel_tolid], [formoul_ID], [ProduceHeader_Title], [ProduceHeader_Date], [row])
	SELECT p.Product_Code, c.Stock, p.Product_Name, c.ProduceDetail_StoreID, c.ProduceDetail_QTY, c.ProduceDetail_ProductOrCustomerID,
		CAST(CASE WHEN c.CanMake < 0 THEN 0 ELSE ISNULL(c.CanMake, 0) END AS NVARCHAR(40)), c.ID, c.ProduceHeader_Title, c.ProduceHeader_Date,
		ROW_NUMBER() OVER (ORDER BY c.ID, c.ProduceDetail_ID)
	FROM can c
	LEFT JOIN dbo.Product p ON p.Product_ID = c.ProduceDetail_ProductOrCustomerID;
	SELECT [Product_Code], [StoreProduct_Count], [Product_Name], [ProduceDetail_StoreID], [ProduceDetail_QTY], [ProduceDetail_ProductOrCustomerID], [tedad_ghabel_tolid], [formoul_ID], [ProduceHeader_Title], [ProduceHeader_Date], [row] FROM @Result ORDER BY [row];
END
GO

-- A product's purchases (1), first balances (51), sales (2, 40), buy returns (31) and sale
-- returns (32) between the dates, a row a refer, with count, amount and average fee; the sales'
-- cost at the average buy fee (bahaTamamShodeh); refer 0 the opening stock before @myFromDate
-- and 101 the closing stock at @myToDate (@myLastDate when open), valued at the average buy fee.
CREATE OR ALTER PROCEDURE dbo.sp_AvgProductAllOpertaionSeparate
	@myFromDate DATE,
	@myToDate DATE,
	@myLastDate DATE
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[ProductID] INT NULL,
		[SumCount] DECIMAL(18,2) NULL,
		[totalAmount] MONEY NULL,
		[ReferID] INT NULL,
		[bahaTamamShodeh] NVARCHAR(MAX) NULL,
		[Product_Code] BIGINT NULL,
		[Product_name] NVARCHAR(MAX) NULL,
		[AvgFee] DECIMAL(18,2) NULL
	);
	WITH moves AS (
		SELECT fd.FactorDetail_ProductID, f.Factor_ReferID, CAST(f.Factor_FactorDate AS DATE) AS DayDoc, ISNULL(fd.FactorDetail_Count, 0) AS Cnt,
			ISNULL(fd.FactorDetail_TotalAmount, 0) AS Amount,
			CASE WHEN f.Factor_ReferID IN (1, 51, 32) THEN 1 ELSE -1 END AS Sign
		FROM dbo.FactorDetail fd
		INNER JOIN dbo.Factor f ON f.Factor_ID = fd.FactorDetail_FactorID
		WHERE ISNULL(f.Factor_Recycle, 0) = 0 AND f.Factor_ReferID IN (1, 51, 2, 40, 31, 32)
	), rows1 AS (
		SELECT m.FactorDetail_ProductID, m.Factor_ReferID, SUM(m.Cnt) AS SumCount, SUM(m.Amount) AS totalAmount
		FROM moves m
		WHERE (@myFromDate IS NULL OR m.DayDoc >= @myFromDate) AND (@myToDate IS NULL OR m.DayDoc <= @myToDate)
		GROUP BY m.FactorDetail_ProductID, m.Factor_ReferID
		UNION ALL
		SELECT m.FactorDetail_ProductID, 0, SUM(m.Cnt * m.Sign), NULL
		FROM moves m
		WHERE @myFromDate IS NOT NULL AND m.DayDoc < @myFromDate
		GROUP BY m.FactorDetail_ProductID
		UNION ALL
		SELECT m.FactorDetail_ProductID, 101, SUM(m.Cnt * m.Sign), NULL
		FROM moves m
		WHERE m.DayDoc <= ISNULL(@myToDate, @myLastDate) OR ISNULL(@myToDate, @myLastDate) IS NULL
		GROUP BY m.FactorDetail_ProductID
	)
	INSERT INTO @Result ([ProductID], [SumCount], [totalAmount], [ReferID], [bahaTamamShodeh], [Product_Code], [Product_name], [AvgFee])
	SELECT r.FactorDetail_ProductID, r.SumCount,
		CASE WHEN r.Factor_ReferID = 0 THEN r.SumCount * ISNULL(o.AvgFee, 0) ELSE r.totalAmount END,
		r.Factor_ReferID,
		CAST(CASE WHEN r.Factor_ReferID = 0 THEN r.SumCount * ISNULL(o.AvgFee, 0) ELSE r.SumCount * ISNULL(a.AvgFee, 0) END AS NVARCHAR(40)),
		p.Product_Code, p.Product_Name,
		CASE WHEN r.Factor_ReferID IN (0, 101) THEN ISNULL(CASE WHEN r.Factor_ReferID = 0 THEN o.AvgFee ELSE a.AvgFee END, 0)
			ELSE r.totalAmount / NULLIF(r.SumCount, 0) END
	FROM rows1 r
	LEFT JOIN dbo.Product p ON p.Product_ID = r.FactorDetail_ProductID
	LEFT JOIN dbo.ProductAvgFee(ISNULL(@myToDate, @myLastDate)) a ON a.FactorDetail_ProductID = r.FactorDetail_ProductID
	LEFT JOIN dbo.ProductAvgFee(DATEADD(DAY, -1, @myFromDate)) o ON o.FactorDetail_ProductID = r.FactorDetail_ProductID;
	SELECT [ProductID], [SumCount], [totalAmount], [ReferID], [bahaTamamShodeh], [Product_Code], [Product_name], [AvgFee] FROM @Result ORDER BY [ProductID], [ReferID];
END
GO

-- Totals up to a date of the invoices (of one accounting document type when given): purchases
-- (1), buy returns (31), sales (2), sale returns (32), the purchases' discounts, and the cost of
-- the sales and sale returns at the average buy fee.
CREATE OR ALTER PROCEDURE dbo.sp_AvgTotalSaleAmountAndBahaeeTamamShodeh
	@myToDate DATE,
	@myDocumentType INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[SumBuyDiscount] DECIMAL(18,2) NULL,
		[SumBuyReturnReal] INT NULL,
		[SumBuyReal] INT NULL,
		[SumSaleReturnReal] INT NULL,
		[SumSaleReal] INT NULL,
		[sumreturnAvg] INT NULL,
		[sumsaleAvg] INT NULL
	);
	WITH lines AS (
		SELECT f.Factor_ID, f.Factor_ReferID, f.Factor_TotalDiscount, fd.FactorDetail_Count, fd.FactorDetail_TotalAmount, a.AvgFee
		FROM dbo.FactorDetail fd
		INNER JOIN dbo.Factor f ON f.Factor_ID = fd.FactorDetail_FactorID
		LEFT JOIN dbo.ProductAvgFee(@myToDate) a ON a.FactorDetail_ProductID = fd.FactorDetail_ProductID
		WHERE ISNULL(f.Factor_Recycle, 0) = 0 AND f.Factor_ReferID IN (1, 2, 31, 32)
			AND (@myToDate IS NULL OR CAST(f.Factor_FactorDate AS DATE) <= @myToDate)
			AND (@myDocumentType IS NULL OR EXISTS (SELECT 1 FROM dbo.AccountingDocument d
				WHERE d.AccountingDocument_ID = f.Factor_AccountDocID AND d.AccountingDocument_DocumentType = @myDocumentType))
	)
	INSERT INTO @Result ([SumBuyDiscount], [SumBuyReturnReal], [SumBuyReal], [SumSaleReturnReal], [SumSaleReal], [sumreturnAvg], [sumsaleAvg])
	SELECT (SELECT SUM(f.Factor_TotalDiscount) FROM dbo.Factor f WHERE f.Factor_ID IN (SELECT l.Factor_ID FROM lines l WHERE l.Factor_ReferID = 1)),
		CAST(SUM(CASE WHEN l.Factor_ReferID = 31 THEN l.FactorDetail_TotalAmount ELSE 0 END) AS INT),
		CAST(SUM(CASE WHEN l.Factor_ReferID = 1 THEN l.FactorDetail_TotalAmount ELSE 0 END) AS INT),
		CAST(SUM(CASE WHEN l.Factor_ReferID = 32 THEN l.FactorDetail_TotalAmount ELSE 0 END) AS INT),
		CAST(SUM(CASE WHEN l.Factor_ReferID = 2 THEN l.FactorDetail_TotalAmount ELSE 0 END) AS INT),
		CAST(SUM(CASE WHEN l.Factor_ReferID = 32 THEN l.FactorDetail_Count * ISNULL(l.AvgFee, 0) ELSE 0 END) AS INT),
		CAST(SUM(CASE WHEN l.Factor_ReferID = 2 THEN l.FactorDetail_Count * ISNULL(l.AvgFee, 0) ELSE 0 END) AS INT)
	FROM lines l;
	SELECT [SumBuyDiscount], [SumBuyReturnReal], [SumBuyReal], [SumSaleReturnReal], [SumSaleReal], [sumreturnAvg], [sumsaleAvg] FROM @Result;
END
GO

-- The bank operation lines UcReportBankOperationDetail filters (bank or bank account, person,
-- user, dates, times, transaction number range, operation kind, cash box or other bank on the
-- same document, deleted ones with @myRecycle), with the amounts of the bank's accounting line
-- (in its currency and in base currency), numbered by date with both running balances.
CREATE OR ALTER FUNCTION dbo.BankOperationRows(@myUsers INT, @myBankCoding BIGINT, @myBankId INT, @myCustomerId INT, @myCashId INT,
	@myBankSearchId INT, @myFromDate DATE, @myToDate DATE, @myFromtime TIME, @myToTime TIME, @myFromNumber INT, @myToNumber INT,
	@myReferID INT, @myReferStatus INT, @myRecycle BIT)
RETURNS TABLE
AS
RETURN
	WITH lines AS (
		SELECT bd.BankOperationDetail_ID, bd.BankOperationDetail_BankOperationID, bd.BankOperationDetail_ReferID, bd.BankOperationDetail_TransactionNumber,
			bd.BankOperationDetail_CustomerID, b.BankOperation_AccDocumentID, bd.BankOperationDetail_Description, bd.BankOperationDetail_AccountDocDetail_ID,
			bd.BankOperationDetail_CurrencyID, bd.BankOperationDetail_CurrencyPrice, b.BankOperation_Date, b.BankOperation_DateSet,
			ISNULL(ad.AccountingDocDetail_DebtorAmount, 0) AS DebtorAmountCu, ISNULL(ad.AccountingDocDetail_CreditorAmount, 0) AS CreditorAmountCu,
			ISNULL(ad.AccountingDocDetail_DebtorAmount, 0) * CASE WHEN ad.AccountingDocDetail_CurrencyID > 1 THEN ISNULL(ad.AccountingDocDetail_CurrencyPrice, 1) ELSE 1 END AS DebtorAmount,
			ISNULL(ad.AccountingDocDetail_CreditorAmount, 0) * CASE WHEN ad.AccountingDocDetail_CurrencyID > 1 THEN ISNULL(ad.AccountingDocDetail_CurrencyPrice, 1) ELSE 1 END AS CreditorAmount
		FROM dbo.BankOperationDetail bd
		INNER JOIN dbo.BankOperation b ON b.BankOperation_ID = bd.BankOperationDetail_BankOperationID
		LEFT JOIN dbo.AccountingDocDetail ad ON ad.AccountingDocDetail_ID = bd.BankOperationDetail_AccountDocDetail_ID
		WHERE ISNULL(b.BankOperation_Recycle, 0) = ISNULL(@myRecycle, 0)
			AND (@myUsers IS NULL OR b.BankOperation_USID = @myUsers)
			AND (@myBankId IS NULL OR bd.BankOperationDetail_BankID = @myBankId)
			AND (@myBankCoding IS NULL OR bd.BankOperationDetail_BankID IN (SELECT bk.Bank_ID FROM dbo.Bank bk WHERE bk.Bank_Coding = @myBankCoding))
			AND (@myCustomerId IS NULL OR bd.BankOperationDetail_CustomerID = @myCustomerId)
			AND (@myCashId IS NULL OR EXISTS (SELECT 1 FROM dbo.AccountingDocDetail cd INNER JOIN dbo.Cash c ON c.Cash_Coding = cd.AccountingDocDetail_Coding
				WHERE cd.AccountingDocDetail_AccDocumentID = b.BankOperation_AccDocumentID AND c.Cash_ID = @myCashId))
			AND (@myBankSearchId IS NULL OR EXISTS (SELECT 1 FROM dbo.BankOperationDetail od
				WHERE od.BankOperationDetail_BankOperationID = b.BankOperation_ID AND od.BankOperationDetail_BankID = @myBankSearchId))
			AND (@myFromDate IS NULL OR CAST(b.BankOperation_Date AS DATE) >= @myFromDate)
			AND (@myToDate IS NULL OR CAST(b.BankOperation_Date AS DATE) <= @myToDate)
			AND (@myFromtime IS NULL OR CAST(b.BankOperation_DateSet AS TIME) >= @myFromtime)
			AND (@myToTime IS NULL OR CAST(b.BankOperation_DateSet AS TIME) <= @myToTime)
			AND (@myFromNumber IS NULL OR TRY_CAST(bd.BankOperationDetail_TransactionNumber AS BIGINT) >= @myFromNumber)
			AND (@myToNumber IS NULL OR TRY_CAST(bd.BankOperationDetail_TransactionNumber AS BIGINT) <= @myToNumber)
			AND (ISNULL(@myReferID, 0) = 0 OR bd.BankOperationDetail_ReferID = @myReferID)
			AND (@myReferStatus IS NULL OR bd.BankOperationDetail_ReferID = @myReferStatus)
	)
	SELECT l.*,
		ROW_NUMBER() OVER (ORDER BY l.BankOperation_Date, l.BankOperationDetail_BankOperationID, l.BankOperationDetail_ID) AS RowNum,
		SUM(l.DebtorAmount - l.CreditorAmount) OVER (ORDER BY l.BankOperation_Date, l.BankOperationDetail_BankOperationID, l.BankOperationDetail_ID
			ROWS UNBOUNDED PRECEDING) AS RemainRunningTotal,
		SUM(l.DebtorAmountCu - l.CreditorAmountCu) OVER (ORDER BY l.BankOperation_Date, l.BankOperationDetail_BankOperationID, l.BankOperationDetail_ID
			ROWS UNBOUNDED PRECEDING) AS RemainRunningTotalCu
	FROM lines l;
GO

-- One page of dbo.BankOperationRows in base currency, with the person, currency and document
-- number; markID2 is the line's own mark key (MD5 of its id).
CREATE OR ALTER PROCEDURE dbo.sp_BankOperation
	@myUSID INT,
	@myUsers INT,
	@myBankCoding BIGINT,
	@myBankId INT,
	@myCustomerId INT,
	@myCashId INT,
	@myBankSearchId INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myFromNumber INT,
	@myToNumber INT,
	@myReferID INT,
	@myReferStatus INT,
	@myRecycle BIT,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowNum] BIGINT NULL,
		[BankOperationDetail_BankOperationID] INT NULL,
		[NemeFamily] NVARCHAR(MAX) NULL,
		[BankOperationDetail_ReferID] INT NULL,
		[BankOperationDetail_TransactionNumber] NVARCHAR(MAX) NULL,
		[BankOperationDetail_CustomerID] INT NULL,
		[BankOperation_AccDocumentID] INT NULL,
		[BankOperationDetail_Description] NVARCHAR(MAX) NULL,
		[BankOperationDetail_AccountDocDetail_ID] INT NULL,
		[BankOperationDetail_CurrencyID] INT NULL,
		[BankOperationDetail_CurrencyPrice] MONEY NULL,
		[CurrencyUnit_Title] NVARCHAR(MAX) NULL,
		[DebtorAmountCu] MONEY NULL,
		[CreditorAmountCu] MONEY NULL,
		[DebtorAmount] MONEY NULL,
		[CreditorAmount] MONEY NULL,
		[DateOperation] DATETIME NULL,
		[AccountingDocument_IDCode] MONEY NULL,
		[BankOperation_DateSet] DATETIME NULL,
		[markID2] VARCHAR(32) NULL,
		[RemainRunningTotal] MONEY NULL
	);
	INSERT INTO @Result ([RowNum], [BankOperationDetail_BankOperationID], [NemeFamily], [BankOperationDetail_ReferID], [BankOperationDetail_TransactionNumber], [BankOperationDetail_CustomerID], [BankOperation_AccDocumentID], [BankOperationDetail_Description], [BankOperationDetail_AccountDocDetail_ID], [BankOperationDetail_CurrencyID], [BankOperationDetail_CurrencyPrice], [CurrencyUnit_Title], [DebtorAmountCu], [CreditorAmountCu], [DebtorAmount], [CreditorAmount], [DateOperation], [AccountingDocument_IDCode], [BankOperation_DateSet], [markID2], [RemainRunningTotal])
	SELECT r.RowNum, r.BankOperationDetail_BankOperationID, LTRIM(ISNULL(cu.Customer_Name, '') + ' ' + ISNULL(cu.Customer_family, '')),
		r.BankOperationDetail_ReferID, r.BankOperationDetail_TransactionNumber, r.BankOperationDetail_CustomerID, r.BankOperation_AccDocumentID,
		r.BankOperationDetail_Description, r.BankOperationDetail_AccountDocDetail_ID, r.BankOperationDetail_CurrencyID, r.BankOperationDetail_CurrencyPrice,
		u.CurrencyUnit_Title, r.DebtorAmountCu, r.CreditorAmountCu, r.DebtorAmount, r.CreditorAmount, r.BankOperation_Date, d.AccountingDocument_IDCode,
		r.BankOperation_DateSet, CONVERT(VARCHAR(32), HASHBYTES('MD5', CAST(r.BankOperationDetail_ID AS VARCHAR(20))), 2), r.RemainRunningTotal
	FROM dbo.BankOperationRows(@myUsers, @myBankCoding, @myBankId, @myCustomerId, @myCashId, @myBankSearchId, @myFromDate, @myToDate,
		@myFromtime, @myToTime, @myFromNumber, @myToNumber, @myReferID, @myReferStatus, @myRecycle) r
	LEFT JOIN dbo.Customer cu ON cu.Customer_ID = r.BankOperationDetail_CustomerID
	LEFT JOIN dbo.CurrencyUnit u ON u.CurrencyUnit_ID = r.BankOperationDetail_CurrencyID
	LEFT JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = r.BankOperation_AccDocumentID
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR r.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [RowNum], [BankOperationDetail_BankOperationID], [NemeFamily], [BankOperationDetail_ReferID], [BankOperationDetail_TransactionNumber], [BankOperationDetail_CustomerID], [BankOperation_AccDocumentID], [BankOperationDetail_Description], [BankOperationDetail_AccountDocDetail_ID], [BankOperationDetail_CurrencyID], [BankOperationDetail_CurrencyPrice], [CurrencyUnit_Title], [DebtorAmountCu], [CreditorAmountCu], [DebtorAmount], [CreditorAmount], [DateOperation], [AccountingDocument_IDCode], [BankOperation_DateSet], [markID2], [RemainRunningTotal] FROM @Result ORDER BY [RowNum];
END
GO

-- sp_BankOperation for a currency account: the amounts and running balance in the account's
-- currency.
CREATE OR ALTER PROCEDURE dbo.sp_BankOperation_Currency
	@myUSID INT,
	@myUsers INT,
	@myBankCoding BIGINT,
	@myBankId INT,
	@myCustomerId INT,
	@myCashId INT,
	@myBankSearchId INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myFromNumber INT,
	@myToNumber INT,
	@myReferID INT,
	@myReferStatus INT,
	@myRecycle BIT,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[CreditorAmountCu] MONEY NULL,
		[DebtorAmountCu] MONEY NULL,
		[BankOperationDetail_CurrencyID] INT NULL,
		[BankOperationDetail_CurrencyPrice] MONEY NULL,
		[CurrencyUnit_Title] NVARCHAR(MAX) NULL,
		[BankOperationDetail_TransactionNumber] NVARCHAR(MAX) NULL,
		[BankOperationDetail_ReferID] INT NULL,
		[BankOperation_AccDocumentID] INT NULL,
		[AccountingDocument_IDCode] MONEY NULL,
		[RemainRunningTotal] MONEY NULL,
		[BankOperationDetail_Description] NVARCHAR(MAX) NULL,
		[BankOperation_DateSet] DATETIME NULL,
		[DateOperation] DATETIME NULL,
		[NemeFamily] NVARCHAR(MAX) NULL,
		[BankOperationDetail_CustomerID] INT NULL,
		[BankOperationDetail_BankOperationID] INT NULL,
		[RowNum] BIGINT NULL
	);
	INSERT INTO @Result ([CreditorAmountCu], [DebtorAmountCu], [BankOperationDetail_CurrencyID], [BankOperationDetail_CurrencyPrice], [CurrencyUnit_Title], [BankOperationDetail_TransactionNumber], [BankOperationDetail_ReferID], [BankOperation_AccDocumentID], [AccountingDocument_IDCode], [RemainRunningTotal], [BankOperationDetail_Description], [BankOperation_DateSet], [DateOperation], [NemeFamily], [BankOperationDetail_CustomerID], [BankOperationDetail_BankOperationID], [RowNum])
	SELECT r.CreditorAmountCu, r.DebtorAmountCu, r.BankOperationDetail_CurrencyID, r.BankOperationDetail_CurrencyPrice, u.CurrencyUnit_Title,
		r.BankOperationDetail_TransactionNumber, r.BankOperationDetail_ReferID, r.BankOperation_AccDocumentID, d.AccountingDocument_IDCode,
		r.RemainRunningTotalCu, r.BankOperationDetail_Description, r.BankOperation_DateSet, r.BankOperation_Date,
		LTRIM(ISNULL(cu.Customer_Name, '') + ' ' + ISNULL(cu.Customer_family, '')), r.BankOperationDetail_CustomerID,
		r.BankOperationDetail_BankOperationID, r.RowNum
	FROM dbo.BankOperationRows(@myUsers, @myBankCoding, @myBankId, @myCustomerId, @myCashId, @myBankSearchId, @myFromDate, @myToDate,
		@myFromtime, @myToTime, @myFromNumber, @myToNumber, @myReferID, @myReferStatus, @myRecycle) r
	LEFT JOIN dbo.Customer cu ON cu.Customer_ID = r.BankOperationDetail_CustomerID
	LEFT JOIN dbo.CurrencyUnit u ON u.CurrencyUnit_ID = r.BankOperationDetail_CurrencyID
	LEFT JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = r.BankOperation_AccDocumentID
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR r.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [CreditorAmountCu], [DebtorAmountCu], [BankOperationDetail_CurrencyID], [BankOperationDetail_CurrencyPrice], [CurrencyUnit_Title], [BankOperationDetail_TransactionNumber], [BankOperationDetail_ReferID], [BankOperation_AccDocumentID], [AccountingDocument_IDCode], [RemainRunningTotal], [BankOperationDetail_Description], [BankOperation_DateSet], [DateOperation], [NemeFamily], [BankOperationDetail_CustomerID], [BankOperationDetail_BankOperationID], [RowNum] FROM @Result ORDER BY [RowNum];
END
GO

-- The highest bank operation id, where the old-version import starts its new operations.
CREATE OR ALTER PROCEDURE dbo.sp_BankOperationeMaxId
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[maxId] INT NULL
	);
	INSERT INTO @Result ([maxId])
	SELECT MAX(b.BankOperation_ID) FROM dbo.BankOperation b;
	SELECT [maxId] FROM @Result;
END
GO

-- How many lines sp_BankOperation and sp_BankOperation_Currency page through (same filters).
CREATE OR ALTER PROCEDURE dbo.sp_BankOperationRowCount
	@myUSID INT,
	@myUsers INT,
	@myBankCoding BIGINT,
	@myBankId INT,
	@myCustomerId INT,
	@myCashId INT,
	@myBankSearchId INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myFromNumber INT,
	@myToNumber INT,
	@myReferID INT,
	@myReferStatus INT,
	@myRecycle BIT,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowCountAll] INT NULL
	);
	INSERT INTO @Result ([RowCountAll])
	SELECT COUNT(*) FROM dbo.BankOperationRows(@myUsers, @myBankCoding, @myBankId, @myCustomerId, @myCashId, @myBankSearchId, @myFromDate,
		@myToDate, @myFromtime, @myToTime, @myFromNumber, @myToNumber, @myReferID, @myReferStatus, @myRecycle) r;
	SELECT [RowCountAll] FROM @Result;
END
GO

-- Each live bank account at a date: its account's balance, our issued cheques on it (22) due
-- by then and customers' cheques in collection at it (23) due by then.
CREATE OR ALTER PROCEDURE dbo.sp_BankStatus
	@USID INT,
	@Date DATETIME
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[SumVosuli] DECIMAL(38,2) NULL,
		[SumPayCheque] INT NULL,
		[Coding_Remained] MONEY NULL,
		[Bank_Branch] NVARCHAR(MAX) NULL,
		[Bank_Name] NVARCHAR(MAX) NULL,
		[Bank_ID] INT NULL,
		[Bank_AccountNumber] NVARCHAR(MAX) NULL
	);
	INSERT INTO @Result ([SumVosuli], [SumPayCheque], [Coding_Remained], [Bank_Branch], [Bank_Name], [Bank_ID], [Bank_AccountNumber])
	SELECT
		(SELECT SUM(ch.Check_Amount) FROM dbo.[Check] ch WHERE ch.Check_ReferID = 23 AND ISNULL(ch.Check_Recycle, 0) = 0
			AND (@Date IS NULL OR ch.Check_CalendarDate <= CAST(@Date AS DATE))
			AND EXISTS (SELECT 1 FROM dbo.CheckPerformance cp WHERE cp.CheckPerformance_CheckID = ch.Check_ID AND cp.CheckPerformance_BankID = bk.Bank_ID
				AND ISNULL(cp.CheckPerformance_Recycle, 0) = 0)),
		CAST((SELECT SUM(ch.Check_Amount) FROM dbo.[Check] ch WHERE ch.Check_ReferID = 22 AND ISNULL(ch.Check_Recycle, 0) = 0
			AND (@Date IS NULL OR ch.Check_CalendarDate <= CAST(@Date AS DATE))
			AND EXISTS (SELECT 1 FROM dbo.CheckPerformance cp WHERE cp.CheckPerformance_CheckID = ch.Check_ID AND cp.CheckPerformance_BankID = bk.Bank_ID
				AND ISNULL(cp.CheckPerformance_Recycle, 0) = 0)) AS INT),
		(SELECT SUM((ISNULL(dd.AccountingDocDetail_DebtorAmount, 0) - ISNULL(dd.AccountingDocDetail_CreditorAmount, 0))
				* CASE WHEN dd.AccountingDocDetail_CurrencyID > 1 THEN ISNULL(dd.AccountingDocDetail_CurrencyPrice, 1) ELSE 1 END)
			FROM dbo.AccountingDocDetail dd
			INNER JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = dd.AccountingDocDetail_AccDocumentID
			WHERE dd.AccountingDocDetail_Coding = bk.Bank_Coding AND ISNULL(d.AccountingDocument_Recycle, 0) = 0
				AND (@Date IS NULL OR d.AccountingDocument_DateDoc <= @Date)),
		bk.Bank_Branch, bk.Bank_Name, bk.Bank_ID, bk.Bank_AccountNumber
	FROM dbo.Bank bk
	WHERE ISNULL(bk.Bank_Recycle, 0) = 0;
	SELECT [SumVosuli], [SumPayCheque], [Coding_Remained], [Bank_Branch], [Bank_Name], [Bank_ID], [Bank_AccountNumber] FROM @Result ORDER BY [Bank_ID];
END
GO

-- Trial balance: the live accounts whose code has @LevelCodeLen digits (with @AllLevels, every
-- level up to it), each with the base-currency debtor and creditor turnover of its lines and
-- sub-accounts' lines in the dates, document numbers and document type given, and its debtor
-- or creditor balance; accounts without lines are left out.
CREATE OR ALTER FUNCTION dbo.TarazRows(@LevelCodeLen INT, @AllLevels BIT, @FromDate DATE, @ToDate DATE, @FromDocumentNumber DECIMAL(18,0),
	@ToDocumentNumber DECIMAL(18,0), @DocumentType INT)
RETURNS TABLE
AS
RETURN
	WITH lines AS (
		SELECT CAST(dd.AccountingDocDetail_Coding AS VARCHAR(20)) AS Code,
			ISNULL(dd.AccountingDocDetail_DebtorAmount, 0) * CASE WHEN dd.AccountingDocDetail_CurrencyID > 1 THEN ISNULL(dd.AccountingDocDetail_CurrencyPrice, 1) ELSE 1 END AS Debtor,
			ISNULL(dd.AccountingDocDetail_CreditorAmount, 0) * CASE WHEN dd.AccountingDocDetail_CurrencyID > 1 THEN ISNULL(dd.AccountingDocDetail_CurrencyPrice, 1) ELSE 1 END AS Creditor
		FROM dbo.AccountingDocDetail dd
		INNER JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = dd.AccountingDocDetail_AccDocumentID
		WHERE ISNULL(d.AccountingDocument_Recycle, 0) = 0
			AND (@FromDate IS NULL OR CAST(d.AccountingDocument_DateDoc AS DATE) >= @FromDate)
			AND (@ToDate IS NULL OR CAST(d.AccountingDocument_DateDoc AS DATE) <= @ToDate)
			AND (@FromDocumentNumber IS NULL OR d.AccountingDocument_Number >= @FromDocumentNumber)
			AND (@ToDocumentNumber IS NULL OR d.AccountingDocument_Number <= @ToDocumentNumber)
			AND (@DocumentType IS NULL OR d.AccountingDocument_DocumentType = @DocumentType)
	), sums AS (
		SELECT c.Coding_Coding, c.Coding_Title, SUM(l.Debtor) AS DebtorAmount, SUM(l.Creditor) AS CreditorAmount
		FROM dbo.Coding c
		INNER JOIN lines l ON l.Code LIKE CAST(c.Coding_Coding AS VARCHAR(20)) + '%'
		WHERE ISNULL(c.Coding_Recycle, 0) = 0
			AND (LEN(CAST(c.Coding_Coding AS VARCHAR(20))) = @LevelCodeLen OR (@AllLevels = 1 AND LEN(CAST(c.Coding_Coding AS VARCHAR(20))) <= @LevelCodeLen))
		GROUP BY c.Coding_Coding, c.Coding_Title
	)
	SELECT s.Coding_Coding, s.Coding_Title, s.DebtorAmount, s.CreditorAmount,
		CASE WHEN s.CreditorAmount > s.DebtorAmount THEN s.CreditorAmount - s.DebtorAmount ELSE 0 END AS RemainCreditor,
		CASE WHEN s.DebtorAmount > s.CreditorAmount THEN s.DebtorAmount - s.CreditorAmount ELSE 0 END AS RemainDebtor
	FROM sums s;
GO

-- Balance of the accounts of one level up to a date and a document number (dbo.TarazRows).
CREATE OR ALTER PROCEDURE dbo.sp_CalculateTaraz
	@myUSID INT,
	@myLevelCodeLen INT,
	@myToDate DATE,
	@myToDocumentNumber DECIMAL(18,0)
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Coding_Coding] BIGINT NULL,
		[RemainCreditor] DECIMAL(18,2) NULL,
		[RemainDebtor] DECIMAL(18,2) NULL,
		[CreditorAmount] MONEY NULL,
		[DebtorAmount] MONEY NULL,
		[Coding_Title] NVARCHAR(MAX) NULL
	);
	INSERT INTO @Result ([Coding_Coding], [RemainCreditor], [RemainDebtor], [CreditorAmount], [DebtorAmount], [Coding_Title])
	SELECT t.Coding_Coding, t.RemainCreditor, t.RemainDebtor, t.CreditorAmount, t.DebtorAmount, t.Coding_Title
	FROM dbo.TarazRows(@myLevelCodeLen, 0, NULL, @myToDate, NULL, @myToDocumentNumber, NULL) t;
	SELECT [Coding_Coding], [RemainCreditor], [RemainDebtor], [CreditorAmount], [DebtorAmount], [Coding_Title] FROM @Result ORDER BY [Coding_Coding];
END
GO

-- sp_CalculateTaraz for the documents of one document type when given.
CREATE OR ALTER PROCEDURE dbo.sp_CalculateTarazKol
	@myUSID INT,
	@myLevelCodeLen INT,
	@myToDate DATE,
	@myToDocumentNumber DECIMAL(18,0),
	@myDocumentType INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Coding_Coding] BIGINT NULL,
		[RemainCreditor] DECIMAL(18,2) NULL,
		[RemainDebtor] DECIMAL(18,2) NULL,
		[CreditorAmount] MONEY NULL,
		[DebtorAmount] MONEY NULL,
		[Coding_Title] NVARCHAR(MAX) NULL
	);
	INSERT INTO @Result ([Coding_Coding], [RemainCreditor], [RemainDebtor], [CreditorAmount], [DebtorAmount], [Coding_Title])
	SELECT t.Coding_Coding, t.RemainCreditor, t.RemainDebtor, t.CreditorAmount, t.DebtorAmount, t.Coding_Title
	FROM dbo.TarazRows(@myLevelCodeLen, 0, NULL, @myToDate, NULL, @myToDocumentNumber, @myDocumentType) t;
	SELECT [Coding_Coding], [RemainCreditor], [RemainDebtor], [CreditorAmount], [DebtorAmount], [Coding_Title] FROM @Result ORDER BY [Coding_Coding];
END
GO

-- Trial balance of every level up to @LevelCodeLen between dates and document numbers.
CREATE OR ALTER PROCEDURE dbo.sp_CalculateTraileTaraz
	@USID INT,
	@LevelCodeLen INT,
	@FromDate DATE,
	@ToDate DATE,
	@FromDocumentNumber DECIMAL(18,0),
	@ToDocumentNumber DECIMAL(18,0)
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Coding_Coding] BIGINT NULL,
		[RemainCreditor] DECIMAL(18,2) NULL,
		[RemainDebtor] DECIMAL(18,2) NULL,
		[CreditorAmount] MONEY NULL,
		[DebtorAmount] MONEY NULL,
		[Coding_Title] NVARCHAR(MAX) NULL
	);
	INSERT INTO @Result ([Coding_Coding], [RemainCreditor], [RemainDebtor], [CreditorAmount], [DebtorAmount], [Coding_Title])
	SELECT t.Coding_Coding, t.RemainCreditor, t.RemainDebtor, t.CreditorAmount, t.DebtorAmount, t.Coding_Title
	FROM dbo.TarazRows(@LevelCodeLen, 1, @FromDate, @ToDate, @FromDocumentNumber, @ToDocumentNumber, NULL) t;
	SELECT [Coding_Coding], [RemainCreditor], [RemainDebtor], [CreditorAmount], [DebtorAmount], [Coding_Title] FROM @Result ORDER BY [Coding_Coding];
END
GO

-- Product cardex lines (CreateCardex's rules): the invoice and slip lines of a product (with
-- @myShowSubGroup also of the products under it), in (1, 32, 34, 37) or out (2, 31, 35, 36) of
-- their store, a move (38) out of its store and into Factor_FinalStoreID unless
-- @myDoNotShowRelocationProduct; counts in the unit @myUnitId (stored in the product's third
-- unit: second = / RatioSecondTofirst, first = / both ratios) and in the second count; filtered
-- by store, user, dates, times, refer, person and attribute values (all of the comma separated
-- ids in @myListOfAttributeID); the live invoices' lines, or the deleted ones' with @Recycled;
-- numbered by date with the running balance.
CREATE OR ALTER FUNCTION dbo.CardexRows(@Recycled BIT, @myUsers INT, @myProductId INT, @myStorageId INT, @myUnitId INT, @myShowSubGroup BIT,
	@myDoNotShowRelocationProduct BIT, @myFromDate DATE, @myToDate DATE, @myFromtime TIME, @myToTime TIME, @myReferID INT,
	@myListOfAttributeID NVARCHAR(100), @myCustomerID INT)
RETURNS TABLE
AS
RETURN
	WITH lines AS (
		SELECT fd.FactorDetail_ID, fd.FactorDetail_ProductID, fd.FactorDetail_StoreID AS StoreID, f.Factor_ID, f.Factor_ReferID, f.Factor_FactorNum,
			f.Factor_FactorDate, f.Factor_CustomerID, f.Factor_VisitorID, fd.FactorDetail_Count AS Cnt, fd.FactorDetail_Count2 AS Cnt2,
			CASE WHEN f.Factor_ReferID IN (1, 32, 34, 37) THEN 1 ELSE -1 END AS Sign
		FROM dbo.FactorDetail fd
		INNER JOIN dbo.Factor f ON f.Factor_ID = fd.FactorDetail_FactorID
		WHERE f.Factor_ReferID IN (1, 32, 34, 37, 2, 31, 35, 36, 38)
		UNION ALL
		SELECT fd.FactorDetail_ID, fd.FactorDetail_ProductID, fd.Factor_FinalStoreID, f.Factor_ID, f.Factor_ReferID, f.Factor_FactorNum,
			f.Factor_FactorDate, f.Factor_CustomerID, f.Factor_VisitorID, fd.FactorDetail_Count, fd.FactorDetail_Count2, 1
		FROM dbo.FactorDetail fd
		INNER JOIN dbo.Factor f ON f.Factor_ID = fd.FactorDetail_FactorID
		WHERE f.Factor_ReferID = 38
	), picked AS (
		SELECT l.*,
			ISNULL(l.Cnt, 0) / CASE WHEN @myUnitId = p.Product_UnitSecond THEN ISNULL(NULLIF(CAST(p.Product_RatioSecondTofirst AS DECIMAL(18,4)), 0), 1)
				WHEN @myUnitId = p.Product_UnitFirst_ID THEN ISNULL(NULLIF(CAST(p.Product_RatioSecondTofirst AS DECIMAL(18,4)), 0), 1)
					* ISNULL(NULLIF(CAST(p.Product_RatioThirdToSecond AS DECIMAL(18,4)), 0), 1) ELSE 1 END AS Qty
		FROM lines l
		INNER JOIN dbo.Factor f ON f.Factor_ID = l.Factor_ID
		LEFT JOIN dbo.Product p ON p.Product_ID = l.FactorDetail_ProductID
		WHERE ISNULL(f.Factor_Recycle, 0) = ISNULL(@Recycled, 0)
			AND (@myProductId IS NULL OR l.FactorDetail_ProductID = @myProductId
				OR (@myShowSubGroup = 1 AND p.Product_ParentCode = (SELECT pp.Product_Code FROM dbo.Product pp WHERE pp.Product_ID = @myProductId)))
			AND (@myStorageId IS NULL OR l.StoreID = @myStorageId)
			AND (ISNULL(@myDoNotShowRelocationProduct, 0) = 0 OR l.Factor_ReferID <> 38)
			AND (@myUsers IS NULL OR f.Factor_USID = @myUsers)
			AND (@myFromDate IS NULL OR CAST(f.Factor_FactorDate AS DATE) >= @myFromDate)
			AND (@myToDate IS NULL OR CAST(f.Factor_FactorDate AS DATE) <= @myToDate)
			AND (@myFromtime IS NULL OR CAST(f.Factor_DateSet AS TIME) >= @myFromtime)
			AND (@myToTime IS NULL OR CAST(f.Factor_DateSet AS TIME) <= @myToTime)
			AND (@myReferID IS NULL OR f.Factor_ReferID = @myReferID)
			AND (@myCustomerID IS NULL OR f.Factor_CustomerID = @myCustomerID)
			AND (ISNULL(@myListOfAttributeID, '') = '' OR (SELECT COUNT(*) FROM dbo.FactorDetailAttribute fa
				WHERE fa.FactorDetailAttribute_FacrorDetailID = l.FactorDetail_ID AND ISNULL(fa.FactorDetailAttribute_Recycle, 0) = 0
					AND ',' + REPLACE(@myListOfAttributeID, ' ', '') + ',' LIKE '%,' + CAST(fa.FactorDetailAttribute_AttributeValueID AS VARCHAR(12)) + ',%')
				= LEN(@myListOfAttributeID) - LEN(REPLACE(@myListOfAttributeID, ',', '')) + 1)
	)
	SELECT k.*,
		CASE WHEN k.Sign = 1 THEN k.Qty ELSE 0 END AS inProduct, CASE WHEN k.Sign = -1 THEN k.Qty ELSE 0 END AS OutProduct,
		CASE WHEN k.Sign = 1 THEN ISNULL(k.Cnt2, 0) ELSE 0 END AS inProduct2, CASE WHEN k.Sign = -1 THEN ISNULL(k.Cnt2, 0) ELSE 0 END AS OutProduct2,
		ROW_NUMBER() OVER (ORDER BY k.Factor_FactorDate, k.Factor_ID, k.FactorDetail_ID, k.Sign) AS RowNum,
		SUM(k.Qty * k.Sign) OVER (ORDER BY k.Factor_FactorDate, k.Factor_ID, k.FactorDetail_ID, k.Sign ROWS UNBOUNDED PRECEDING) AS Remain,
		SUM(ISNULL(k.Cnt2, 0) * k.Sign) OVER (ORDER BY k.Factor_FactorDate, k.Factor_ID, k.FactorDetail_ID, k.Sign ROWS UNBOUNDED PRECEDING) AS Remain2
	FROM picked k;
GO

-- A cardex line's attribute values as "title: value", comma separated.
CREATE OR ALTER FUNCTION dbo.FactorDetailAttributeTitles(@FactorDetailID INT)
RETURNS NVARCHAR(MAX)
AS
BEGIN
	RETURN STUFF((SELECT N', ' + a.Attribute_Title + N': ' + av.AttributeVlue_StringValue
		FROM dbo.FactorDetailAttribute fa
		INNER JOIN dbo.AttributeValue av ON av.AttributeVlue_ID = fa.FactorDetailAttribute_AttributeValueID
		INNER JOIN dbo.Attribute a ON a.Attribute_ID = av.AttributeVlue_Attribute_ID
		WHERE fa.FactorDetailAttribute_FacrorDetailID = @FactorDetailID AND ISNULL(fa.FactorDetailAttribute_Recycle, 0) = 0
		ORDER BY a.Attribute_ID FOR XML PATH(''), TYPE).value('.', 'NVARCHAR(MAX)'), 1, 2, N'');
END
GO

-- One page of the product cardex of the deleted invoices and slips (dbo.CardexRows).
CREATE OR ALTER PROCEDURE dbo.sp_CardexProductRemove
	@myUSID INT,
	@myUsers INT,
	@myProductId INT,
	@myStorageId INT,
	@myUnitId INT,
	@myShowSubGroup BIT,
	@myDoNotShowRelocationProduct BIT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT,
	@myListOfAttributeID NVARCHAR(100),
	@myCustomerID INT,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[FactorDetail_ID] INT NOT NULL,
		[CustomerNameFamily] NVARCHAR(MAX) NULL,
		[AllAttributeTitle] NVARCHAR(MAX) NULL,
		[Factor_ReferID] INT NULL,
		[FactorDetail_Description] NVARCHAR(MAX) NULL,
		[Factor_FactorNum] MONEY NULL,
		[FactorDetail_FeeAmount] INT NULL,
		[OutProduct] DECIMAL(18,2) NULL,
		[inProduct] DECIMAL(18,2) NULL,
		[Factor_FactorDate] DATETIME NULL,
		[Storage_Name] NVARCHAR(MAX) NULL,
		[RowNum] BIGINT NULL,
		[Remain] MONEY NULL,
		[FactorDetail_CurrencyPrice] MONEY NULL,
		[CurrencyUnit_Title] NVARCHAR(MAX) NULL
	);
	INSERT INTO @Result ([FactorDetail_ID], [CustomerNameFamily], [AllAttributeTitle], [Factor_ReferID], [FactorDetail_Description], [Factor_FactorNum], [FactorDetail_FeeAmount], [OutProduct], [inProduct], [Factor_FactorDate], [Storage_Name], [RowNum], [Remain], [FactorDetail_CurrencyPrice], [CurrencyUnit_Title])
	SELECT k.FactorDetail_ID, LTRIM(ISNULL(cu.Customer_Name, '') + ' ' + ISNULL(cu.Customer_family, '')),
		dbo.FactorDetailAttributeTitles(k.FactorDetail_ID), k.Factor_ReferID, fd.FactorDetail_Description, k.Factor_FactorNum,
		CAST(fd.FactorDetail_FeeAmount AS INT), k.OutProduct, k.inProduct, k.Factor_FactorDate, s.Storage_Name, k.RowNum, k.Remain,
		fd.FactorDetail_CurrencyPrice, ISNULL(u.CurrencyUnit_Title, '')
	FROM dbo.CardexRows(1, @myUsers, @myProductId, @myStorageId, @myUnitId, @myShowSubGroup, @myDoNotShowRelocationProduct, @myFromDate,
		@myToDate, @myFromtime, @myToTime, @myReferID, @myListOfAttributeID, @myCustomerID) k
	INNER JOIN dbo.FactorDetail fd ON fd.FactorDetail_ID = k.FactorDetail_ID
	LEFT JOIN dbo.Customer cu ON cu.Customer_ID = k.Factor_CustomerID
	LEFT JOIN dbo.Storage s ON s.Storage_ID = k.StoreID
	LEFT JOIN dbo.CurrencyUnit u ON u.CurrencyUnit_ID = fd.FactorDetail_CurrencyID
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR k.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [FactorDetail_ID], [CustomerNameFamily], [AllAttributeTitle], [Factor_ReferID], [FactorDetail_Description], [Factor_FactorNum], [FactorDetail_FeeAmount], [OutProduct], [inProduct], [Factor_FactorDate], [Storage_Name], [RowNum], [Remain], [FactorDetail_CurrencyPrice], [CurrencyUnit_Title] FROM @Result ORDER BY [RowNum];
END
GO

-- Count and closing balance of sp_CardexProductRemove's lines over every page.
CREATE OR ALTER PROCEDURE dbo.sp_CardexProductRemoveRowCount
	@myUSID INT,
	@myUsers INT,
	@myProductId INT,
	@myStorageId INT,
	@myUnitId INT,
	@myShowSubGroup BIT,
	@myDoNotShowRelocationProduct BIT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT,
	@myListOfAttributeID NVARCHAR(100),
	@myCustomerID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RemainCount] DECIMAL(18,2) NULL,
		[RowCountAll] INT NULL
	);
	INSERT INTO @Result ([RemainCount], [RowCountAll])
	SELECT SUM(k.inProduct - k.OutProduct), COUNT(*)
	FROM dbo.CardexRows(1, @myUsers, @myProductId, @myStorageId, @myUnitId, @myShowSubGroup, @myDoNotShowRelocationProduct, @myFromDate,
		@myToDate, @myFromtime, @myToTime, @myReferID, @myListOfAttributeID, @myCustomerID) k;
	SELECT [RemainCount], [RowCountAll] FROM @Result;
END
GO

-- A day's invoices of one refer (sale, buy...) for the chart: item count and amount a day,
-- numbered by date.
CREATE OR ALTER FUNCTION dbo.ChartFactorRows(@myCustomerID INT, @myFromDate DATETIME, @myToDate DATETIME, @myReferID INT)
RETURNS TABLE
AS
RETURN
	SELECT CAST(CAST(f.Factor_FactorDate AS DATE) AS DATETIME) AS FactorDate, SUM(fd.FactorDetail_Count) AS sumCount,
		SUM(fd.FactorDetail_TotalAmount) AS sumAmount, ROW_NUMBER() OVER (ORDER BY CAST(f.Factor_FactorDate AS DATE)) AS RowNum
	FROM dbo.Factor f
	INNER JOIN dbo.FactorDetail fd ON fd.FactorDetail_FactorID = f.Factor_ID
	WHERE ISNULL(f.Factor_Recycle, 0) = 0
		AND (@myReferID IS NULL OR f.Factor_ReferID = @myReferID)
		AND (@myCustomerID IS NULL OR f.Factor_CustomerID = @myCustomerID)
		AND (@myFromDate IS NULL OR CAST(f.Factor_FactorDate AS DATE) >= CAST(@myFromDate AS DATE))
		AND (@myToDate IS NULL OR CAST(f.Factor_FactorDate AS DATE) <= CAST(@myToDate AS DATE))
	GROUP BY CAST(f.Factor_FactorDate AS DATE);
GO

-- Each live cash box (or the one whose account is @CashId) with what it holds in its own
-- currency from its account's lines between the dates.
CREATE OR ALTER PROCEDURE dbo.sp_CashRemainList
	@USID INT,
	@CashId BIGINT,
	@FromDate DATE,
	@ToDate DATE
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[CurrencyUnit_Title] NVARCHAR(MAX) NULL,
		[CRemainAmount] MONEY NULL,
		[Cash_Name] NVARCHAR(MAX) NULL,
		[Cash_ID] INT NOT NULL,
		[RowNum] BIGINT NULL,
		[Cash_Coding] BIGINT NULL
	);
	INSERT INTO @Result ([CurrencyUnit_Title], [CRemainAmount], [Cash_Name], [Cash_ID], [RowNum], [Cash_Coding])
	SELECT u.CurrencyUnit_Title,
		(SELECT SUM(ISNULL(dd.AccountingDocDetail_DebtorAmount, 0) - ISNULL(dd.AccountingDocDetail_CreditorAmount, 0))
			FROM dbo.AccountingDocDetail dd
			INNER JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = dd.AccountingDocDetail_AccDocumentID
			WHERE dd.AccountingDocDetail_Coding = c.Cash_Coding AND ISNULL(d.AccountingDocument_Recycle, 0) = 0
				AND (@FromDate IS NULL OR CAST(d.AccountingDocument_DateDoc AS DATE) >= @FromDate)
				AND (@ToDate IS NULL OR CAST(d.AccountingDocument_DateDoc AS DATE) <= @ToDate)),
		c.Cash_Name, c.Cash_ID, ROW_NUMBER() OVER (ORDER BY c.Cash_ID), c.Cash_Coding
	FROM dbo.Cash c
	LEFT JOIN dbo.CurrencyUnit u ON u.CurrencyUnit_ID = c.Cash_CurrencyUnit_ID
	WHERE ISNULL(c.Cash_Recycle, 0) = 0 AND (@CashId IS NULL OR c.Cash_Coding = @CashId);
	SELECT [CurrencyUnit_Title], [CRemainAmount], [Cash_Name], [Cash_ID], [RowNum], [Cash_Coding] FROM @Result ORDER BY [RowNum];
END
GO

-- One page of dbo.ChartFactorRows.
CREATE OR ALTER PROCEDURE dbo.sp_ChartFactorSaleBuy
	@myUSID INT,
	@myCustomerID INT,
	@myFromDate DATETIME,
	@myToDate DATETIME,
	@myReferID INT,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[sumCount] MONEY NULL,
		[sumAmount] DECIMAL(18,2) NULL,
		[FactorDate] DATETIME NULL
	);
	INSERT INTO @Result ([sumCount], [sumAmount], [FactorDate])
	SELECT c.sumCount, c.sumAmount, c.FactorDate
	FROM dbo.ChartFactorRows(@myCustomerID, @myFromDate, @myToDate, @myReferID) c
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR c.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [sumCount], [sumAmount], [FactorDate] FROM @Result ORDER BY [FactorDate];
END
GO

-- How many days sp_ChartFactorSaleBuy pages through.
CREATE OR ALTER PROCEDURE dbo.sp_ChartFactorSaleBuyRowCont
	@myUSID INT,
	@myCustomerID INT,
	@myFromDate DATETIME,
	@myToDate DATETIME,
	@myReferID INT,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[CountAllRow] INT NULL
	);
	INSERT INTO @Result ([CountAllRow])
	SELECT COUNT(*) FROM dbo.ChartFactorRows(@myCustomerID, @myFromDate, @myToDate, @myReferID) c;
	SELECT [CountAllRow] FROM @Result;
END
GO

-- The live products a buy fee list covers: those under the parent product @myParentCode and
-- in the group @myGroupID (each when given).
CREATE OR ALTER PROCEDURE dbo.sp_CheckFeeBuy
	@myUSID INT,
	@myParentCode BIGINT,
	@myGroupID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Product_ID] INT NOT NULL
	);
	INSERT INTO @Result ([Product_ID])
	SELECT p.Product_ID FROM dbo.Product p
	WHERE ISNULL(p.Product_Recycle, 0) = 0
		AND (@myParentCode IS NULL OR p.Product_ParentCode = @myParentCode)
		AND (@myGroupID IS NULL OR p.Product_GroupID = @myGroupID);
	SELECT [Product_ID] FROM @Result;
END
GO

-- A cheque book's pages: every number from @mystartNmber to @myendNmber with our cheque of
-- that serial (series @mySerialId, drawn on @myBankID, of refer @myCheckRefer when given), if
-- one was written.
CREATE OR ALTER PROCEDURE dbo.sp_CheckGroupOwner
	@mystartNmber INT,
	@myendNmber INT,
	@mySerialId NVARCHAR(MAX),
	@myCheckRefer INT,
	@myBankID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[radif] INT NULL,
		[Check_SerialID] NVARCHAR(MAX) NULL,
		[Check_ReferID] INT NULL,
		[Check_CustomerID] INT NULL,
		[Check_Amount] MONEY NULL,
		[Check_CalendarDate] DATE NULL,
		[Check_TransferDate] DATE NULL,
		[Check_ReturnsDate] DATE NULL,
		[Check_RecoveryDate] DATE NULL,
		[customerName] NVARCHAR(MAX) NULL
	);
	WITH pages AS (
		SELECT @mystartNmber AS n WHERE @mystartNmber <= @myendNmber
		UNION ALL
		SELECT n + 1 FROM pages WHERE n < @myendNmber
	)
	INSERT INTO @Result ([radif], [Check_SerialID], [Check_ReferID], [Check_CustomerID], [Check_Amount], [Check_CalendarDate], [Check_TransferDate], [Check_ReturnsDate], [Check_RecoveryDate], [customerName])
	SELECT p.n, ch.Check_SerialID, ch.Check_ReferID, ch.Check_CustomerID, ch.Check_Amount, ch.Check_CalendarDate, ch.Check_TransferDate,
		ch.Check_ReturnsDate, ch.Check_RecoveryDate, LTRIM(ISNULL(cu.Customer_Name, '') + ' ' + ISNULL(cu.Customer_family, ''))
	FROM pages p
	OUTER APPLY (SELECT TOP 1 c.* FROM dbo.[Check] c
		WHERE c.Check_SerialID = CAST(p.n AS NVARCHAR(20)) AND ISNULL(c.Check_Recycle, 0) = 0
			AND c.Check_ReferID IN (22, 24, 27)
			AND (@myCheckRefer IS NULL OR c.Check_ReferID = @myCheckRefer)
			AND (ISNULL(@mySerialId, '') = '' OR c.Check_RowID = @mySerialId)
			AND (@myBankID IS NULL OR EXISTS (SELECT 1 FROM dbo.CheckPerformance cp WHERE cp.CheckPerformance_CheckID = c.Check_ID
				AND cp.CheckPerformance_BankID = @myBankID AND ISNULL(cp.CheckPerformance_Recycle, 0) = 0))
		ORDER BY c.Check_ID DESC) ch
	LEFT JOIN dbo.Customer cu ON cu.Customer_ID = ch.Check_CustomerID
	OPTION (MAXRECURSION 0);
	SELECT [radif], [Check_SerialID], [Check_ReferID], [Check_CustomerID], [Check_Amount], [Check_CalendarDate], [Check_TransferDate], [Check_ReturnsDate], [Check_RecoveryDate], [customerName] FROM @Result ORDER BY [radif];
END
GO

-- The live cheques UcReportDocumentCheck filters: serial, back number (RowId), owner and
-- recipient person, bank, serial number range, amount range, the states in @ReferID and the
-- operations in @ReferIDInSearch (comma separated refer ids), and the calendar, recovery,
-- transfer, delivery and return date ranges; numbered by due date.
CREATE OR ALTER FUNCTION dbo.CheckListRows(@Users INT, @SerialId NVARCHAR(MAX), @RowId NVARCHAR(MAX), @CheckownerId INT, @CheckReciveId INT,
	@CheckBankId INT, @FromNumber INT, @ToNumber INT, @FromAmount MONEY, @ToAmount MONEY, @ReferID NVARCHAR(100), @ReferIDInSearch NVARCHAR(100),
	@FromCalendarDate DATE, @ToCalendarDate DATE, @FromRecoveryDate DATE, @ToRecoveryDate DATE, @FromTransferDate DATE, @ToTransferDate DATE,
	@FromDeliveryDate DATE, @ToDeliveryDate DATE, @FromReturnsDate DATE, @ToReturnsDate DATE)
RETURNS TABLE
AS
RETURN
	SELECT c.*, ROW_NUMBER() OVER (ORDER BY c.Check_CalendarDate, c.Check_ID) AS RowNum
	FROM dbo.[Check] c
	WHERE ISNULL(c.Check_Recycle, 0) = 0
		AND (@Users IS NULL OR c.Check_USID = @Users)
		AND (ISNULL(@SerialId, '') = '' OR c.Check_SerialID LIKE '%' + @SerialId + '%')
		AND (ISNULL(@RowId, '') = '' OR c.Check_RowID = @RowId)
		AND (@CheckownerId IS NULL OR c.Check_CustomerID = @CheckownerId)
		AND (@CheckReciveId IS NULL OR ISNULL(c.Check_Recipient, 0) = @CheckReciveId)
		AND (@CheckBankId IS NULL OR c.Check_AllBankID = @CheckBankId)
		AND (@FromNumber IS NULL OR TRY_CAST(c.Check_SerialID AS BIGINT) >= @FromNumber)
		AND (@ToNumber IS NULL OR TRY_CAST(c.Check_SerialID AS BIGINT) <= @ToNumber)
		AND (@FromAmount IS NULL OR c.Check_Amount >= @FromAmount)
		AND (@ToAmount IS NULL OR c.Check_Amount <= @ToAmount)
		AND (ISNULL(@ReferID, '') = '' OR ',' + REPLACE(@ReferID, ' ', '') + ',' LIKE '%,' + CAST(c.Check_ReferID AS VARCHAR(12)) + ',%')
		AND (ISNULL(@ReferIDInSearch, '') = '' OR EXISTS (SELECT 1 FROM dbo.CheckPerformance cp WHERE cp.CheckPerformance_CheckID = c.Check_ID
			AND ISNULL(cp.CheckPerformance_Recycle, 0) = 0
			AND ',' + REPLACE(@ReferIDInSearch, ' ', '') + ',' LIKE '%,' + CAST(cp.CheckPerformance_ReferID AS VARCHAR(12)) + ',%'))
		AND (@FromCalendarDate IS NULL OR c.Check_CalendarDate >= @FromCalendarDate)
		AND (@ToCalendarDate IS NULL OR c.Check_CalendarDate <= @ToCalendarDate)
		AND (@FromRecoveryDate IS NULL OR c.Check_RecoveryDate >= @FromRecoveryDate)
		AND (@ToRecoveryDate IS NULL OR c.Check_RecoveryDate <= @ToRecoveryDate)
		AND (@FromTransferDate IS NULL OR c.Check_TransferDate >= @FromTransferDate)
		AND (@ToTransferDate IS NULL OR c.Check_TransferDate <= @ToTransferDate)
		AND (@FromDeliveryDate IS NULL OR c.Check_DeliveryDate >= @FromDeliveryDate)
		AND (@ToDeliveryDate IS NULL OR c.Check_DeliveryDate <= @ToDeliveryDate)
		AND (@FromReturnsDate IS NULL OR c.Check_ReturnsDate >= @FromReturnsDate)
		AND (@ToReturnsDate IS NULL OR c.Check_ReturnsDate <= @ToReturnsDate);
GO

-- One page of dbo.CheckListRows with the state, bank, owner and recipient names and currency.
CREATE OR ALTER PROCEDURE dbo.sp_CheckList
	@USID INT,
	@Users INT,
	@SerialId NVARCHAR(MAX),
	@RowId NVARCHAR(MAX),
	@CheckownerId INT,
	@CheckReciveId INT,
	@CheckBankId INT,
	@FromNumber INT,
	@ToNumber INT,
	@FromAmount MONEY,
	@ToAmount MONEY,
	@ReferID NVARCHAR(100),
	@ReferIDInSearch NVARCHAR(100),
	@FromCalendarDate DATE,
	@ToCalendarDate DATE,
	@FromRecoveryDate DATE,
	@ToRecoveryDate DATE,
	@FromTransferDate DATE,
	@ToTransferDate DATE,
	@FromDeliveryDate DATE,
	@ToDeliveryDate DATE,
	@FromReturnsDate DATE,
	@ToReturnsDate DATE,
	@StartRow INT,
	@PageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowNum] BIGINT NULL,
		[CheckState_Title] NVARCHAR(250) NULL,
		[bankName] NVARCHAR(MAX) NULL,
		[OwnerName] NVARCHAR(MAX) NULL,
		[RecipientName] NVARCHAR(MAX) NULL,
		[Check_ID] INT NOT NULL,
		[Check_AllBankID] INT NULL,
		[Check_ReferID] INT NULL,
		[Check_CustomerID] INT NULL,
		[Check_RowID] NVARCHAR(MAX) NULL,
		[Check_SerialID] NVARCHAR(MAX) NULL,
		[Check_Recipient] INT NULL,
		[Check_checking] NVARCHAR(MAX) NULL,
		[Check_BranchName] NVARCHAR(MAX) NULL,
		[Check_Description] NVARCHAR(MAX) NULL,
		[Check_Amount] MONEY NULL,
		[Check_DeliveryDate] DATE NULL,
		[Check_CalendarDate] DATE NULL,
		[Check_RecoveryDate] DATE NULL,
		[Check_ReturnsDate] DATE NULL,
		[Check_TransferDate] DATE NULL,
		[Check_USID] INT NULL,
		[Check_DateSet] DATETIME NULL,
		[Check_Recycle] BIT NULL,
		[Check_EditID] INT NULL,
		[Check_RecycleUSID] INT NULL,
		[Check_RecycleDateSet] DATETIME NULL,
		[Check_CurrencyID] INT NULL,
		[Check_CurrencyPrice] MONEY NULL,
		[Check_CustomerCode] BIGINT NULL,
		[Check_OldID] INT NULL,
		[Check_Status] INT NULL,
		[Check_UserOwner] INT NULL,
		[CurrencyUnit_Title] NVARCHAR(MAX) NULL
	);
	INSERT INTO @Result ([RowNum], [CheckState_Title], [bankName], [OwnerName], [RecipientName], [Check_ID], [Check_AllBankID], [Check_ReferID], [Check_CustomerID], [Check_RowID], [Check_SerialID], [Check_Recipient], [Check_checking], [Check_BranchName], [Check_Description], [Check_Amount], [Check_DeliveryDate], [Check_CalendarDate], [Check_RecoveryDate], [Check_ReturnsDate], [Check_TransferDate], [Check_USID], [Check_DateSet], [Check_Recycle], [Check_EditID], [Check_RecycleUSID], [Check_RecycleDateSet], [Check_CurrencyID], [Check_CurrencyPrice], [Check_CustomerCode], [Check_OldID], [Check_Status], [Check_UserOwner], [CurrencyUnit_Title])
	SELECT c.RowNum, cs.CheckState_Title, ab.AllBank_Name, LTRIM(ISNULL(o.Customer_Name, '') + ' ' + ISNULL(o.Customer_family, '')),
		LTRIM(ISNULL(r.Customer_Name, '') + ' ' + ISNULL(r.Customer_family, '')), c.Check_ID, c.Check_AllBankID, c.Check_ReferID, c.Check_CustomerID,
		c.Check_RowID, c.Check_SerialID, c.Check_Recipient, c.Check_checking, c.Check_BranchName, c.Check_Description, c.Check_Amount,
		c.Check_DeliveryDate, c.Check_CalendarDate, c.Check_RecoveryDate, c.Check_ReturnsDate, c.Check_TransferDate, c.Check_USID, c.Check_DateSet,
		c.Check_Recycle, c.Check_EditID, c.Check_RecycleUSID, c.Check_RecycleDateSet, c.Check_CurrencyID, c.Check_CurrencyPrice, c.Check_CustomerCode,
		c.Check_OldID, c.Check_Status, c.Check_UserOwner, u.CurrencyUnit_Title
	FROM dbo.CheckListRows(@Users, @SerialId, @RowId, @CheckownerId, @CheckReciveId, @CheckBankId, @FromNumber, @ToNumber, @FromAmount, @ToAmount,
		@ReferID, @ReferIDInSearch, @FromCalendarDate, @ToCalendarDate, @FromRecoveryDate, @ToRecoveryDate, @FromTransferDate, @ToTransferDate,
		@FromDeliveryDate, @ToDeliveryDate, @FromReturnsDate, @ToReturnsDate) c
	LEFT JOIN dbo.CheckState cs ON cs.CheckState_ID = c.Check_Status
	LEFT JOIN dbo.AllBank ab ON ab.AllBank_ID = c.Check_AllBankID
	LEFT JOIN dbo.Customer o ON o.Customer_ID = c.Check_CustomerID
	LEFT JOIN dbo.Customer r ON r.Customer_ID = c.Check_Recipient
	LEFT JOIN dbo.CurrencyUnit u ON u.CurrencyUnit_ID = c.Check_CurrencyID
	WHERE ISNULL(@PageSize, 0) <= 0
		OR c.RowNum BETWEEN (ISNULL(@StartRow, 1) - 1) * @PageSize + 1 AND ISNULL(@StartRow, 1) * @PageSize;
	SELECT [RowNum], [CheckState_Title], [bankName], [OwnerName], [RecipientName], [Check_ID], [Check_AllBankID], [Check_ReferID], [Check_CustomerID], [Check_RowID], [Check_SerialID], [Check_Recipient], [Check_checking], [Check_BranchName], [Check_Description], [Check_Amount], [Check_DeliveryDate], [Check_CalendarDate], [Check_RecoveryDate], [Check_ReturnsDate], [Check_TransferDate], [Check_USID], [Check_DateSet], [Check_Recycle], [Check_EditID], [Check_RecycleUSID], [Check_RecycleDateSet], [Check_CurrencyID], [Check_CurrencyPrice], [Check_CustomerCode], [Check_OldID], [Check_Status], [Check_UserOwner], [CurrencyUnit_Title] FROM @Result ORDER BY [RowNum];
END
GO

-- How many cheques sp_CheckList pages through (same filters).
CREATE OR ALTER PROCEDURE dbo.sp_CheckListRowCount
	@USID INT,
	@Users INT,
	@SerialId NVARCHAR(MAX),
	@RowId NVARCHAR(MAX),
	@CheckownerId INT,
	@CheckReciveId INT,
	@CheckBankId INT,
	@FromNumber INT,
	@ToNumber INT,
	@FromAmount MONEY,
	@ToAmount MONEY,
	@ReferID NVARCHAR(100),
	@ReferIDInSearch NVARCHAR(100),
	@FromCalendarDate DATE,
	@ToCalendarDate DATE,
	@FromRecoveryDate DATE,
	@ToRecoveryDate DATE,
	@FromTransferDate DATE,
	@ToTransferDate DATE,
	@FromDeliveryDate DATE,
	@ToDeliveryDate DATE,
	@FromReturnsDate DATE,
	@ToReturnsDate DATE,
	@StartRow INT,
	@PageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[AllRowCount] INT NULL
	);
	INSERT INTO @Result ([AllRowCount])
	SELECT COUNT(*) FROM dbo.CheckListRows(@Users, @SerialId, @RowId, @CheckownerId, @CheckReciveId, @CheckBankId, @FromNumber, @ToNumber,
		@FromAmount, @ToAmount, @ReferID, @ReferIDInSearch, @FromCalendarDate, @ToCalendarDate, @FromRecoveryDate, @ToRecoveryDate,
		@FromTransferDate, @ToTransferDate, @FromDeliveryDate, @ToDeliveryDate, @FromReturnsDate, @ToReturnsDate) c;
	SELECT [AllRowCount] FROM @Result;
END
GO

-- The highest cheque operation id, where the old-version import starts its new operations.
CREATE OR ALTER PROCEDURE dbo.sp_ChequePerformanceMaxId
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[maxId] INT NULL
	);
	INSERT INTO @Result ([maxId])
	SELECT MAX(cp.CheckPerformance_ID) FROM dbo.CheckPerformance cp;
	SELECT [maxId] FROM @Result;
END
GO

-- The live chart of accounts with each account's level codes and titles (prefixes of 1, 3, 5,
-- 10 and 14 digits), its balance from the live documents and, for a person's account, the
-- person and their currency.
CREATE OR ALTER PROCEDURE dbo.sp_CodingAll
	@USID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Coding_ID] INT NULL,
		[Coding_Remained] MONEY NULL,
		[Coding_Coding] BIGINT NULL,
		[Coding_Title] NVARCHAR(MAX) NULL,
		[Customer_Name] NVARCHAR(MAX) NULL,
		[Customer_family] NVARCHAR(MAX) NULL,
		[Customer_Code] BIGINT NULL,
		[Coding_Parent] BIGINT NULL,
		[tafzil2] NVARCHAR(MAX) NULL,
		[Tafzil1] NVARCHAR(MAX) NULL,
		[Moin] NVARCHAR(MAX) NULL,
		[kol] NVARCHAR(MAX) NULL,
		[GroupAll] NVARCHAR(MAX) NULL,
		[Coding_tafzil2] BIGINT NULL,
		[Coding_Tafzil1] BIGINT NULL,
		[Coding_Moin] BIGINT NULL,
		[Coding_kol] BIGINT NULL,
		[Coding_GroupAll] BIGINT NULL,
		[Coding_GroupId] INT NULL,
		[Coding_MahiatId] INT NULL,
		[Coding_RowOrder] DECIMAL(18,0) NULL,
		[Coding_Type] INT NULL,
		[customer_currency] INT NULL,
		[isTafziliPazir] BIT NULL
	);
	INSERT INTO @Result ([Coding_ID], [Coding_Remained], [Coding_Coding], [Coding_Title], [Customer_Name], [Customer_family], [Customer_Code], [Coding_Parent], [tafzil2], [Tafzil1], [Moin], [kol], [GroupAll], [Coding_tafzil2], [Coding_Tafzil1], [Coding_Moin], [Coding_kol], [Coding_GroupAll], [Coding_GroupId], [Coding_MahiatId], [Coding_RowOrder], [Coding_Type], [customer_currency], [isTafziliPazir])
	SELECT c.Coding_ID,
		(SELECT SUM((ISNULL(dd.AccountingDocDetail_DebtorAmount, 0) - ISNULL(dd.AccountingDocDetail_CreditorAmount, 0))
				* CASE WHEN dd.AccountingDocDetail_CurrencyID > 1 THEN ISNULL(dd.AccountingDocDetail_CurrencyPrice, 1) ELSE 1 END)
			FROM dbo.AccountingDocDetail dd
			INNER JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = dd.AccountingDocDetail_AccDocumentID
			WHERE dd.AccountingDocDetail_Coding = c.Coding_Coding AND ISNULL(d.AccountingDocument_Recycle, 0) = 0),
		c.Coding_Coding, c.Coding_Title, cu.Customer_Name, cu.Customer_family, cu.Customer_CustomerCode, c.Coding_Parent,
		dbo.CodingLevelTitle(c.Coding_Coding, 14), dbo.CodingLevelTitle(c.Coding_Coding, 10), dbo.CodingLevelTitle(c.Coding_Coding, 5),
		dbo.CodingLevelTitle(c.Coding_Coding, 3), dbo.CodingLevelTitle(c.Coding_Coding, 1),
		CASE WHEN LEN(CAST(c.Coding_Coding AS VARCHAR(20))) >= 14 THEN CAST(LEFT(CAST(c.Coding_Coding AS VARCHAR(20)), 14) AS BIGINT) END,
		CASE WHEN LEN(CAST(c.Coding_Coding AS VARCHAR(20))) >= 10 THEN CAST(LEFT(CAST(c.Coding_Coding AS VARCHAR(20)), 10) AS BIGINT) END,
		CASE WHEN LEN(CAST(c.Coding_Coding AS VARCHAR(20))) >= 5 THEN CAST(LEFT(CAST(c.Coding_Coding AS VARCHAR(20)), 5) AS BIGINT) END,
		CASE WHEN LEN(CAST(c.Coding_Coding AS VARCHAR(20))) >= 3 THEN CAST(LEFT(CAST(c.Coding_Coding AS VARCHAR(20)), 3) AS BIGINT) END,
		CAST(LEFT(CAST(c.Coding_Coding AS VARCHAR(20)), 1) AS BIGINT),
		c.Coding_GroupId, c.Coding_MahiatId, c.Coding_RowOrder, c.Coding_Type, cu.Customer_CurrencyUnit_ID, c.Coding_TafziliPazir
	FROM dbo.Coding c
	OUTER APPLY (SELECT TOP 1 k.* FROM dbo.Customer k WHERE k.Customer_Coding = c.Coding_Coding AND ISNULL(k.Customer_Recycle, 0) = 0) cu
	WHERE ISNULL(c.Coding_Recycle, 0) = 0;
	SELECT [Coding_ID], [Coding_Remained], [Coding_Coding], [Coding_Title], [Customer_Name], [Customer_family], [Customer_Code], [Coding_Parent], [tafzil2], [Tafzil1], [Moin], [kol], [GroupAll], [Coding_tafzil2], [Coding_Tafzil1], [Coding_Moin], [Coding_kol], [Coding_GroupAll], [Coding_GroupId], [Coding_MahiatId], [Coding_RowOrder], [Coding_Type], [customer_currency], [isTafziliPazir] FROM @Result ORDER BY [Coding_Coding];
END
GO

-- The float codes an account takes (all accounts' when @Coding is not given), with titles.
CREATE OR ALTER PROCEDURE dbo.sp_CodingfloatRefer
	@USID INT,
	@Coding BIGINT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[CodingfloatRefer_floatCodeID] INT NULL,
		[CodingfloatRefer_Description] NVARCHAR(MAX) NULL,
		[ID] INT NOT NULL,
		[Coding_Coding] BIGINT NULL,
		[Coding_Title] NVARCHAR(MAX) NULL,
		[floatCode_Title] NVARCHAR(MAX) NULL
	);
	INSERT INTO @Result ([CodingfloatRefer_floatCodeID], [CodingfloatRefer_Description], [ID], [Coding_Coding], [Coding_Title], [floatCode_Title])
	SELECT r.CodingfloatRefer_floatCodeID, r.CodingfloatRefer_Description, r.ID, r.CodingfloatRefer_Coding, c.Coding_Title, f.floatCode_Title
	FROM dbo.CodingfloatRefer r
	LEFT JOIN dbo.Coding c ON c.Coding_Coding = r.CodingfloatRefer_Coding AND ISNULL(c.Coding_Recycle, 0) = 0
	LEFT JOIN dbo.floatCode f ON f.ID = r.CodingfloatRefer_floatCodeID
	WHERE (@Coding IS NULL OR r.CodingfloatRefer_Coding = @Coding);
	SELECT [CodingfloatRefer_floatCodeID], [CodingfloatRefer_Description], [ID], [Coding_Coding], [Coding_Title], [floatCode_Title] FROM @Result ORDER BY [Coding_Coding], [ID];
END
GO

-- A person's currency lines (CurrencyID > 1) in their currency amounts, between the dates, of
-- one float code when given, numbered by date with the running balance.
CREATE OR ALTER PROCEDURE dbo.sp_CurrencyCustomerCardex
	@myUserID INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myCustomer_ID INT,
	@myFloatID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowNum] BIGINT NULL,
		[AccountingDocument_DateDoc] DATETIME NULL,
		[AccountingDocument_IDCode] MONEY NULL,
		[AccountingDocument_ReferID] INT NULL,
		[AccountingDocument_BillNumber] MONEY NULL,
		[AccountingDocument_Number] INT NULL,
		[AccountingDocument_Description] NVARCHAR(MAX) NULL,
		[AccountingDocDetail_ID] INT NOT NULL,
		[AccountingDocDetail_AccDocumentID] INT NULL,
		[AccountingDocDetail_Coding] BIGINT NULL,
		[AccountingDocDetail_Description] NVARCHAR(MAX) NULL,
		[AccountingDocDetail_DebtorAmount] MONEY NULL,
		[AccountingDocDetail_CreditorAmount] MONEY NULL,
		[AccountingDocDetail_CurrencyPrice] MONEY NULL,
		[AccountingDocDetail_floatCodeID] INT NULL,
		[floatCode_Title] NVARCHAR(MAX) NULL,
		[RemainRunningTotal] MONEY NULL
	);
	WITH lines AS (
		SELECT d.AccountingDocument_DateDoc, d.AccountingDocument_IDCode, d.AccountingDocument_ReferID, d.AccountingDocument_BillNumber,
			d.AccountingDocument_Number, d.AccountingDocument_Description, dd.AccountingDocDetail_ID, dd.AccountingDocDetail_AccDocumentID,
			dd.AccountingDocDetail_Coding, dd.AccountingDocDetail_Description, dd.AccountingDocDetail_DebtorAmount, dd.AccountingDocDetail_CreditorAmount,
			dd.AccountingDocDetail_CurrencyPrice, dd.AccountingDocDetail_floatCodeID, dd.AccountingDocDetail_Row
		FROM dbo.AccountingDocDetail dd
		INNER JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = dd.AccountingDocDetail_AccDocumentID
		WHERE ISNULL(d.AccountingDocument_Recycle, 0) = 0 AND dd.AccountingDocDetail_CurrencyID > 1
			AND dd.AccountingDocDetail_Customer_ID = @myCustomer_ID
			AND (@myFromDate IS NULL OR CAST(d.AccountingDocument_DateDoc AS DATE) >= @myFromDate)
			AND (@myToDate IS NULL OR CAST(d.AccountingDocument_DateDoc AS DATE) <= @myToDate)
			AND (@myFloatID IS NULL OR dd.AccountingDocDetail_floatCodeID = @myFloatID)
	)
	INSERT INTO @Result ([RowNum], [AccountingDocument_DateDoc], [AccountingDocument_IDCode], [AccountingDocument_ReferID], [AccountingDocument_BillNumber], [AccountingDocument_Number], [AccountingDocument_Description], [AccountingDocDetail_ID], [AccountingDocDetail_AccDocumentID], [AccountingDocDetail_Coding], [AccountingDocDetail_Description], [AccountingDocDetail_DebtorAmount], [AccountingDocDetail_CreditorAmount], [AccountingDocDetail_CurrencyPrice], [AccountingDocDetail_floatCodeID], [floatCode_Title], [RemainRunningTotal])
	SELECT ROW_NUMBER() OVER (ORDER BY l.AccountingDocument_DateDoc, l.AccountingDocument_Number, l.AccountingDocDetail_AccDocumentID, l.AccountingDocDetail_Row, l.AccountingDocDetail_ID),
		l.AccountingDocument_DateDoc, l.AccountingDocument_IDCode, l.AccountingDocument_ReferID, l.AccountingDocument_BillNumber, l.AccountingDocument_Number,
		l.AccountingDocument_Description, l.AccountingDocDetail_ID, l.AccountingDocDetail_AccDocumentID, l.AccountingDocDetail_Coding,
		l.AccountingDocDetail_Description, l.AccountingDocDetail_DebtorAmount, l.AccountingDocDetail_CreditorAmount, l.AccountingDocDetail_CurrencyPrice,
		l.AccountingDocDetail_floatCodeID, f.floatCode_Title,
		SUM(ISNULL(l.AccountingDocDetail_DebtorAmount, 0) - ISNULL(l.AccountingDocDetail_CreditorAmount, 0)) OVER (ORDER BY l.AccountingDocument_DateDoc,
			l.AccountingDocument_Number, l.AccountingDocDetail_AccDocumentID, l.AccountingDocDetail_Row, l.AccountingDocDetail_ID ROWS UNBOUNDED PRECEDING)
	FROM lines l
	LEFT JOIN dbo.floatCode f ON f.ID = l.AccountingDocDetail_floatCodeID;
	SELECT [RowNum], [AccountingDocument_DateDoc], [AccountingDocument_IDCode], [AccountingDocument_ReferID], [AccountingDocument_BillNumber], [AccountingDocument_Number], [AccountingDocument_Description], [AccountingDocDetail_ID], [AccountingDocDetail_AccDocumentID], [AccountingDocDetail_Coding], [AccountingDocDetail_Description], [AccountingDocDetail_DebtorAmount], [AccountingDocDetail_CreditorAmount], [AccountingDocDetail_CurrencyPrice], [AccountingDocDetail_floatCodeID], [floatCode_Title], [RemainRunningTotal] FROM @Result ORDER BY [RowNum];
END
GO

-- A currency order's lines with what has been delivered of them by @Todate (invoice lines tied
-- to the order line through DeliverDetail): ordered and remaining counts, fees in currency and
-- in base currency, and the product's last buy fee.
CREATE OR ALTER PROCEDURE dbo.sp_CurrencyOrderBuycalc
	@Todate DATETIME,
	@orderID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[CurrencyOrderID] INT NULL,
		[DetailTotalAmount] DECIMAL(18,2) NULL,
		[price] DECIMAL(18,2) NULL,
		[Count] DECIMAL(18,2) NOT NULL,
		[DeliverDetail_OrderDetailID] INT NULL,
		[currencyPrice] DECIMAL(18,2) NULL,
		[currencyID] INT NULL,
		[currencyOrderDetailID] INT NOT NULL,
		[unitGoesID] INT NULL,
		[remainCount] FLOAT NULL,
		[feeorder] MONEY NULL,
		[CurrencyID] INT NULL,
		[pid] INT NULL,
		[Product_ID] INT NULL,
		[odate] DATETIME NULL,
		[feeBase] DECIMAL(18,2) NULL,
		[CurrencyUnit_Title] NVARCHAR(MAX) NULL,
		[lastfee] DECIMAL(18,2) NULL
	);
	INSERT INTO @Result ([CurrencyOrderID], [DetailTotalAmount], [price], [Count], [DeliverDetail_OrderDetailID], [currencyPrice], [currencyID], [currencyOrderDetailID], [unitGoesID], [remainCount], [feeorder], [CurrencyID], [pid], [Product_ID], [odate], [feeBase], [CurrencyUnit_Title], [lastfee])
	SELECT o.CurrencyOrder_ID, od.CurrencyOrderDetail_TotalAmount * ISNULL(od.CurrencyOrderDetail_CurrencyPrice, 1),
		od.CurrencyOrderDetail_FeeAmount * ISNULL(od.CurrencyOrderDetail_CurrencyPrice, 1), ISNULL(od.CurrencyOrderDetail_Count, 0),
		dl.OrderDetailID, od.CurrencyOrderDetail_CurrencyPrice, od.CurrencyOrderDetail_CurrencyID, od.CurrencyOrderDetail_ID, od.UnitGoesID,
		ISNULL(od.CurrencyOrderDetail_Count, 0) - ISNULL(dl.Delivered, 0), od.CurrencyOrderDetail_FeeAmount, od.CurrencyOrderDetail_CurrencyID,
		od.CurrencyOrderDetail_ProductID, od.CurrencyOrderDetail_ProductID, o.CurrencyOrder_Date,
		od.CurrencyOrderDetail_FeeAmount * ISNULL(od.CurrencyOrderDetail_CurrencyPrice, 1), u.CurrencyUnit_Title, p.Product_LastFeeBuy
	FROM dbo.CurrencyOrder o
	INNER JOIN dbo.CurrencyOrderDetail od ON od.CurrencyOrderDetail_OrderID = o.CurrencyOrder_ID
	LEFT JOIN dbo.CurrencyUnit u ON u.CurrencyUnit_ID = od.CurrencyOrderDetail_CurrencyID
	LEFT JOIN dbo.Product p ON p.Product_ID = od.CurrencyOrderDetail_ProductID
	OUTER APPLY (SELECT MAX(dv.DeliverDetail_OrderDetailID) AS OrderDetailID, SUM(fd.FactorDetail_Count) AS Delivered
		FROM dbo.DeliverDetail dv
		INNER JOIN dbo.FactorDetail fd ON fd.FactorDetail_ID = dv.DeliverDetail_FactorDetailID
		INNER JOIN dbo.Factor f ON f.Factor_ID = fd.FactorDetail_FactorID
		WHERE dv.DeliverDetail_OrderDetailID = od.CurrencyOrderDetail_ID AND ISNULL(f.Factor_Recycle, 0) = 0
			AND (@Todate IS NULL OR f.Factor_FactorDate <= @Todate)) dl
	WHERE o.CurrencyOrder_ID = @orderID;
	SELECT [CurrencyOrderID], [DetailTotalAmount], [price], [Count], [DeliverDetail_OrderDetailID], [currencyPrice], [currencyID], [currencyOrderDetailID], [unitGoesID], [remainCount], [feeorder], [CurrencyID], [pid], [Product_ID], [odate], [feeBase], [CurrencyUnit_Title], [lastfee] FROM @Result ORDER BY [currencyOrderDetailID];
END
GO

-- A person's ledger lines (GetCustomerCardexDetail): the live accounting lines of the person
-- and/or their account, of a float code, refer, dates and times when given, valued in base
-- currency, with the invoice each document was made for (item count, second count, average
-- fee, packing, visitor, clearing date), numbered by date with the running balance carried on
-- from the balance before @myFromDate (OpeningDebtor/OpeningCreditor).
CREATE OR ALTER FUNCTION dbo.CustomerCardexRows(@myCustomerID INT, @myCustomerCoding BIGINT, @myFromDate DATE, @myToDate DATE, @myFromtime TIME,
	@myToTime TIME, @myReferID INT, @myFloatID INT)
RETURNS TABLE
AS
RETURN
	WITH lines AS (
		SELECT dd.AccountingDocDetail_ID, dd.AccountingDocDetail_floatCodeID, dd.AccountingDocDetail_Description, dd.AccountingDocDetail_Row,
			d.AccountingDocument_ID, d.AccountingDocument_IDCode, d.AccountingDocument_ReferID, d.AccountingDocument_DateDoc, d.AccountingDocument_Number,
			d.AccountingDocument_Description, d.AccountingDocument_DateSet,
			ISNULL(dd.AccountingDocDetail_DebtorAmount, 0) * CASE WHEN dd.AccountingDocDetail_CurrencyID > 1 THEN ISNULL(dd.AccountingDocDetail_CurrencyPrice, 1) ELSE 1 END AS Debtor,
			ISNULL(dd.AccountingDocDetail_CreditorAmount, 0) * CASE WHEN dd.AccountingDocDetail_CurrencyID > 1 THEN ISNULL(dd.AccountingDocDetail_CurrencyPrice, 1) ELSE 1 END AS Creditor
		FROM dbo.AccountingDocDetail dd
		INNER JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = dd.AccountingDocDetail_AccDocumentID
		WHERE ISNULL(d.AccountingDocument_Recycle, 0) = 0
			AND (@myCustomerID IS NULL OR dd.AccountingDocDetail_Customer_ID = @myCustomerID)
			AND (@myCustomerCoding IS NULL OR dd.AccountingDocDetail_Coding = @myCustomerCoding)
			AND (ISNULL(@myFloatID, 0) <= 0 OR dd.AccountingDocDetail_floatCodeID = @myFloatID)
	), opening AS (
		SELECT ISNULL(SUM(o.Debtor), 0) AS OpeningDebtor, ISNULL(SUM(o.Creditor), 0) AS OpeningCreditor
		FROM lines o WHERE @myFromDate IS NOT NULL AND CAST(o.AccountingDocument_DateDoc AS DATE) < @myFromDate
	), shown AS (
		SELECT l.* FROM lines l
		WHERE (@myFromDate IS NULL OR CAST(l.AccountingDocument_DateDoc AS DATE) >= @myFromDate)
			AND (@myToDate IS NULL OR CAST(l.AccountingDocument_DateDoc AS DATE) <= @myToDate)
			AND (@myFromtime IS NULL OR CAST(l.AccountingDocument_DateSet AS TIME) >= @myFromtime)
			AND (@myToTime IS NULL OR CAST(l.AccountingDocument_DateSet AS TIME) <= @myToTime)
			AND (@myReferID IS NULL OR l.AccountingDocument_ReferID = @myReferID)
	)
	SELECT s.*, op.OpeningDebtor, op.OpeningCreditor, fa.Factor_ID, fa.Factor_FactorNum, fa.Factor_ClearingDate, fa.Factor_VisitorID,
		ISNULL(fa.CountF, 0) AS CountF, fa.Count2, fa.fee, fa.FeeUnit2, fa.Packs, fa.Metrazh,
		ROW_NUMBER() OVER (ORDER BY s.AccountingDocument_DateDoc, s.AccountingDocument_Number, s.AccountingDocument_ID, s.AccountingDocDetail_Row, s.AccountingDocDetail_ID) AS RowNum,
		op.OpeningDebtor - op.OpeningCreditor + SUM(s.Debtor - s.Creditor) OVER (ORDER BY s.AccountingDocument_DateDoc, s.AccountingDocument_Number,
			s.AccountingDocument_ID, s.AccountingDocDetail_Row, s.AccountingDocDetail_ID ROWS UNBOUNDED PRECEDING) AS RemainRunningTotal
	FROM shown s
	CROSS JOIN opening op
	OUTER APPLY (SELECT TOP 1 f.Factor_ID, f.Factor_FactorNum, f.Factor_ClearingDate, f.Factor_VisitorID,
			(SELECT SUM(fd.FactorDetail_Count) FROM dbo.FactorDetail fd WHERE fd.FactorDetail_FactorID = f.Factor_ID) AS CountF,
			(SELECT SUM(fd.FactorDetail_Count2) FROM dbo.FactorDetail fd WHERE fd.FactorDetail_FactorID = f.Factor_ID) AS Count2,
			(SELECT SUM(fd.FactorDetail_TotalAmount) / NULLIF(SUM(fd.FactorDetail_Count), 0) FROM dbo.FactorDetail fd WHERE fd.FactorDetail_FactorID = f.Factor_ID) AS fee,
			(SELECT AVG(fd.FactorDetail_Fee_Unit2_PackingDetail) FROM dbo.FactorDetail fd WHERE fd.FactorDetail_FactorID = f.Factor_ID) AS FeeUnit2,
			(SELECT COUNT(*) FROM dbo.PackingDetail pk INNER JOIN dbo.FactorDetail fd ON fd.FactorDetail_ID = pk.PackingDetail_FactorDetailID
				WHERE fd.FactorDetail_FactorID = f.Factor_ID AND ISNULL(pk.PackingDetail_Recycle, 0) = 0) AS Packs,
			(SELECT SUM(pk.PackingDetail_Metrazh) FROM dbo.PackingDetail pk INNER JOIN dbo.FactorDetail fd ON fd.FactorDetail_ID = pk.PackingDetail_FactorDetailID
				WHERE fd.FactorDetail_FactorID = f.Factor_ID AND ISNULL(pk.PackingDetail_Recycle, 0) = 0) AS Metrazh
		FROM dbo.Factor f WHERE f.Factor_AccountDocID = s.AccountingDocument_ID AND ISNULL(f.Factor_Recycle, 0) = 0) fa;
GO

-- One page of a person's ledger (dbo.CustomerCardexRows); the first page starts with the
-- balance brought forward (AccountingDocDetail_ID 0, RowNum 0) when a start date is given.
CREATE OR ALTER PROCEDURE dbo.sp_CustomerCardexDetail
	@myUSID INT,
	@myCustomerID INT,
	@myCustomerCoding BIGINT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT,
	@myFloatID INT,
	@myStartRow INT,
	@myPageSize INT,
	@myTypeReport INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[floatCodeID] INT NULL,
		[AccountingDocDetail_ID] DECIMAL(18,2) NULL,
		[RowNum] BIGINT NULL,
		[MarkID2] INT NULL,
		[visitorDetail] NVARCHAR(MAX) NULL,
		[visitorBaseFactor] NVARCHAR(MAX) NULL,
		[packingDetail_sumUnit2] DECIMAL(18,2) NULL,
		[packingDetail_sumUnit1] DECIMAL(18,2) NULL,
		[FactorDetail_Fee_Unit2_PackingDetail] INT NULL,
		[DocumentReferID] INT NULL,
		[ClearingDate] DATETIME NULL,
		[SmallDescription] NVARCHAR(MAX) NULL,
		[TypeAction] NVARCHAR(MAX) NULL,
		[MarkID] INT NULL,
		[floatCode_Title] NVARCHAR(MAX) NULL,
		[DocID] DECIMAL(18,2) NOT NULL,
		[fee] INT NULL,
		[Number] NVARCHAR(MAX) NULL,
		[ReferId] INT NULL,
		[Count2] DECIMAL(18,2) NULL,
		[CountF] DECIMAL(18,2) NOT NULL,
		[accountingDocID] INT NOT NULL,
		[RemainRunningTotal] INT NULL,
		[DescriptionDoc] NVARCHAR(MAX) NULL,
		[DateDoc] DATETIME NULL,
		[CreditorAmount] INT NULL,
		[DebtorAmount] INT NULL
	);
	INSERT INTO @Result ([floatCodeID], [AccountingDocDetail_ID], [RowNum], [MarkID2], [visitorDetail], [visitorBaseFactor], [packingDetail_sumUnit2], [packingDetail_sumUnit1], [FactorDetail_Fee_Unit2_PackingDetail], [DocumentReferID], [ClearingDate], [SmallDescription], [TypeAction], [MarkID], [floatCode_Title], [DocID], [fee], [Number], [ReferId], [Count2], [CountF], [accountingDocID], [RemainRunningTotal], [DescriptionDoc], [DateDoc], [CreditorAmount], [DebtorAmount])
	SELECT c.AccountingDocDetail_floatCodeID, c.AccountingDocDetail_ID, c.RowNum, c.AccountingDocument_ID,
		(SELECT STUFF((SELECT DISTINCT N', ' + v.Visitor_Name + N' ' + ISNULL(v.Visitor_Family, N'') FROM dbo.FactorDetail fd
			INNER JOIN dbo.Visitor v ON v.Visitor_Id = fd.FactorDetail_VisitorID WHERE fd.FactorDetail_FactorID = c.Factor_ID
			FOR XML PATH(''), TYPE).value('.', 'NVARCHAR(MAX)'), 1, 2, N'')),
		LTRIM(ISNULL(vf.Visitor_Name, '') + ' ' + ISNULL(vf.Visitor_Family, '')),
		c.Metrazh, c.Packs, CAST(c.FeeUnit2 AS INT), c.AccountingDocument_ReferID, c.Factor_ClearingDate, c.AccountingDocDetail_Description,
		r.Refer_Name, c.AccountingDocDetail_ID, f.floatCode_Title, ISNULL(c.AccountingDocument_IDCode, 0), CAST(c.fee AS INT),
		CAST(CAST(ISNULL(c.Factor_FactorNum, c.AccountingDocument_Number) AS BIGINT) AS NVARCHAR(40)), c.AccountingDocument_ReferID, c.Count2, c.CountF,
		c.AccountingDocument_ID, CAST(c.RemainRunningTotal AS INT), ISNULL(NULLIF(c.AccountingDocument_Description, ''), c.AccountingDocDetail_Description),
		c.AccountingDocument_DateDoc, CAST(c.Creditor AS INT), CAST(c.Debtor AS INT)
	FROM dbo.CustomerCardexRows(@myCustomerID, @myCustomerCoding, @myFromDate, @myToDate, @myFromtime, @myToTime, @myReferID, @myFloatID) c
	LEFT JOIN dbo.Visitor vf ON vf.Visitor_Id = c.Factor_VisitorID
	LEFT JOIN dbo.Refer r ON r.Refer_ID = c.AccountingDocument_ReferID
	LEFT JOIN dbo.floatCode f ON f.ID = c.AccountingDocDetail_floatCodeID
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR c.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize
	UNION ALL
	SELECT NULL, 0, 0, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, 0, NULL, NULL, NULL, NULL, 0, 0,
		CAST(o.OpeningDebtor - o.OpeningCreditor AS INT), NULL, CAST(@myFromDate AS DATETIME), CAST(o.OpeningCreditor AS INT), CAST(o.OpeningDebtor AS INT)
	FROM (SELECT ISNULL(SUM(ISNULL(dd.AccountingDocDetail_DebtorAmount, 0) * CASE WHEN dd.AccountingDocDetail_CurrencyID > 1 THEN ISNULL(dd.AccountingDocDetail_CurrencyPrice, 1) ELSE 1 END), 0) AS OpeningDebtor,
			ISNULL(SUM(ISNULL(dd.AccountingDocDetail_CreditorAmount, 0) * CASE WHEN dd.AccountingDocDetail_CurrencyID > 1 THEN ISNULL(dd.AccountingDocDetail_CurrencyPrice, 1) ELSE 1 END), 0) AS OpeningCreditor
		FROM dbo.AccountingDocDetail dd
		INNER JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = dd.AccountingDocDetail_AccDocumentID
		WHERE ISNULL(d.AccountingDocument_Recycle, 0) = 0 AND CAST(d.AccountingDocument_DateDoc AS DATE) < @myFromDate
			AND (@myCustomerID IS NULL OR dd.AccountingDocDetail_Customer_ID = @myCustomerID)
			AND (@myCustomerCoding IS NULL OR dd.AccountingDocDetail_Coding = @myCustomerCoding)
			AND (ISNULL(@myFloatID, 0) <= 0 OR dd.AccountingDocDetail_floatCodeID = @myFloatID)) o
	WHERE @myFromDate IS NOT NULL AND ISNULL(@myStartRow, 1) <= 1;
	SELECT [floatCodeID], [AccountingDocDetail_ID], [RowNum], [MarkID2], [visitorDetail], [visitorBaseFactor], [packingDetail_sumUnit2], [packingDetail_sumUnit1], [FactorDetail_Fee_Unit2_PackingDetail], [DocumentReferID], [ClearingDate], [SmallDescription], [TypeAction], [MarkID], [floatCode_Title], [DocID], [fee], [Number], [ReferId], [Count2], [CountF], [accountingDocID], [RemainRunningTotal], [DescriptionDoc], [DateDoc], [CreditorAmount], [DebtorAmount] FROM @Result ORDER BY [RowNum];
END
GO

-- The cash boxes' lines (their accounts' accounting lines) UcReportAllCashPay filters: cash box,
-- person or account on the same document, user, dates, times, numbers, refer, document type
-- and float code; with @Arzi only the currency lines (CurrencyID > 1) and the running balance
-- in currency, else every line and the running balance in base currency.
CREATE OR ALTER FUNCTION dbo.CashJournalRows(@Arzi BIT, @myUsers INT, @myCustomerId INT, @myCustomer_Coding BIGINT, @myCashId INT, @myFromDate DATE,
	@myToDate DATE, @myFromNumber INT, @myToNumber INT, @myFromtime TIME, @myToTime TIME, @myReferID INT, @myDocumentTypeID INT, @myFloatID INT)
RETURNS TABLE
AS
RETURN
	WITH lines AS (
		SELECT d.AccountingDocument_DateDoc, d.AccountingDocument_DateSet, d.AccountingDocument_ReferID, dd.AccountingDocDetail_AccDocumentID,
			dd.AccountingDocDetail_CurrencyID, dd.AccountingDocDetail_CurrencyPrice, dd.AccountingDocDetail_ID, dd.AccountingDocDetail_Row,
			ISNULL(dd.AccountingDocDetail_DebtorAmount, 0) AS DebtorAmountCu, ISNULL(dd.AccountingDocDetail_CreditorAmount, 0) AS CreditorAmountCu,
			ISNULL(dd.AccountingDocDetail_DebtorAmount, 0) * CASE WHEN dd.AccountingDocDetail_CurrencyID > 1 THEN ISNULL(dd.AccountingDocDetail_CurrencyPrice, 1) ELSE 1 END AS DebtorAmount,
			ISNULL(dd.AccountingDocDetail_CreditorAmount, 0) * CASE WHEN dd.AccountingDocDetail_CurrencyID > 1 THEN ISNULL(dd.AccountingDocDetail_CurrencyPrice, 1) ELSE 1 END AS CreditorAmount,
			d.AccountingDocument_IDCode, dd.AccountingDocDetail_Description, d.AccountingDocument_Number, d.AccountingDocument_DocumentType,
			dd.AccountingDocDetail_floatCodeID, c.Cash_ID, c.Cash_Name
		FROM dbo.AccountingDocDetail dd
		INNER JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = dd.AccountingDocDetail_AccDocumentID
		INNER JOIN dbo.Cash c ON c.Cash_Coding = dd.AccountingDocDetail_Coding AND ISNULL(c.Cash_Recycle, 0) = 0
		WHERE ISNULL(d.AccountingDocument_Recycle, 0) = 0
			AND (@Arzi = 0 OR dd.AccountingDocDetail_CurrencyID > 1)
			AND (@myCashId IS NULL OR c.Cash_ID = @myCashId)
			AND (@myCustomerId IS NULL OR EXISTS (SELECT 1 FROM dbo.AccountingDocDetail pd
				WHERE pd.AccountingDocDetail_AccDocumentID = d.AccountingDocument_ID AND pd.AccountingDocDetail_Customer_ID = @myCustomerId))
			AND (@myCustomer_Coding IS NULL OR EXISTS (SELECT 1 FROM dbo.AccountingDocDetail pd
				WHERE pd.AccountingDocDetail_AccDocumentID = d.AccountingDocument_ID AND pd.AccountingDocDetail_Coding = @myCustomer_Coding))
			AND (@myUsers IS NULL OR d.AccountingDocument_USID = @myUsers)
			AND (@myFromDate IS NULL OR CAST(d.AccountingDocument_DateDoc AS DATE) >= @myFromDate)
			AND (@myToDate IS NULL OR CAST(d.AccountingDocument_DateDoc AS DATE) <= @myToDate)
			AND (@myFromtime IS NULL OR CAST(d.AccountingDocument_DateSet AS TIME) >= @myFromtime)
			AND (@myToTime IS NULL OR CAST(d.AccountingDocument_DateSet AS TIME) <= @myToTime)
			AND (@myFromNumber IS NULL OR d.AccountingDocument_Number >= @myFromNumber)
			AND (@myToNumber IS NULL OR d.AccountingDocument_Number <= @myToNumber)
			AND (@Arzi = 1 OR @myReferID IS NULL OR d.AccountingDocument_ReferID = @myReferID)
			AND (@myDocumentTypeID IS NULL OR d.AccountingDocument_DocumentType = @myDocumentTypeID)
			AND (@myFloatID IS NULL OR dd.AccountingDocDetail_floatCodeID = @myFloatID)
	)
	SELECT l.*,
		ROW_NUMBER() OVER (ORDER BY l.AccountingDocument_DateDoc, l.AccountingDocument_Number, l.AccountingDocDetail_AccDocumentID, l.AccountingDocDetail_Row, l.AccountingDocDetail_ID) AS RowNum,
		SUM(CASE WHEN @Arzi = 1 THEN l.DebtorAmountCu - l.CreditorAmountCu ELSE l.DebtorAmount - l.CreditorAmount END) OVER (ORDER BY l.AccountingDocument_DateDoc,
			l.AccountingDocument_Number, l.AccountingDocDetail_AccDocumentID, l.AccountingDocDetail_Row, l.AccountingDocDetail_ID ROWS UNBOUNDED PRECEDING) AS RemainRunningTotal
	FROM lines l;
GO

-- The lines of the documents of one refer for the discount journals (UcReportDiscount: refer
-- 1 purchase, 7 received, 10 paid discounts) by user, dates, times, numbers and float code,
-- numbered by date with the running balance.
CREATE OR ALTER FUNCTION dbo.DiscountJournalRows(@myUsers INT, @myFromDate DATE, @myToDate DATE, @myFromNumber INT, @myToNumber INT, @myFromtime TIME,
	@myToTime TIME, @myReferID INT, @myFloatID INT)
RETURNS TABLE
AS
RETURN
	SELECT dd.AccountingDocDetail_AccDocumentID, d.AccountingDocument_IDCode, d.AccountingDocument_DateDoc, dd.AccountingDocDetail_DebtorAmount,
		dd.AccountingDocDetail_CreditorAmount, d.AccountingDocument_ReferID, dd.AccountingDocDetail_Coding, dd.AccountingDocDetail_floatCodeID,
		d.AccountingDocument_Description,
		ROW_NUMBER() OVER (ORDER BY d.AccountingDocument_DateDoc, d.AccountingDocument_Number, d.AccountingDocument_ID, dd.AccountingDocDetail_Row, dd.AccountingDocDetail_ID) AS RowNum,
		SUM(ISNULL(dd.AccountingDocDetail_DebtorAmount, 0) - ISNULL(dd.AccountingDocDetail_CreditorAmount, 0)) OVER (ORDER BY d.AccountingDocument_DateDoc,
			d.AccountingDocument_Number, d.AccountingDocument_ID, dd.AccountingDocDetail_Row, dd.AccountingDocDetail_ID ROWS UNBOUNDED PRECEDING) AS RemainRunningTotal
	FROM dbo.AccountingDocDetail dd
	INNER JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = dd.AccountingDocDetail_AccDocumentID
	WHERE ISNULL(d.AccountingDocument_Recycle, 0) = 0
		AND (@myReferID IS NULL OR d.AccountingDocument_ReferID = @myReferID)
		AND (@myUsers IS NULL OR d.AccountingDocument_USID = @myUsers)
		AND (@myFromDate IS NULL OR CAST(d.AccountingDocument_DateDoc AS DATE) >= @myFromDate)
		AND (@myToDate IS NULL OR CAST(d.AccountingDocument_DateDoc AS DATE) <= @myToDate)
		AND (@myFromtime IS NULL OR CAST(d.AccountingDocument_DateSet AS TIME) >= @myFromtime)
		AND (@myToTime IS NULL OR CAST(d.AccountingDocument_DateSet AS TIME) <= @myToTime)
		AND (@myFromNumber IS NULL OR d.AccountingDocument_Number >= @myFromNumber)
		AND (@myToNumber IS NULL OR d.AccountingDocument_Number <= @myToNumber)
		AND (@myFloatID IS NULL OR dd.AccountingDocDetail_floatCodeID = @myFloatID);
GO

-- One page of dbo.DiscountJournalRows with account and float code titles.
CREATE OR ALTER PROCEDURE dbo.sp_DiscountJournal
	@myUSID INT,
	@myUsers INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromNumber INT,
	@myToNumber INT,
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT,
	@myFloatID INT,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowNum] BIGINT NULL,
		[AccountingDocDetail_AccDocumentID] INT NULL,
		[AccountingDocument_IDCode] MONEY NULL,
		[AccountingDocument_DateDoc] DATETIME NULL,
		[AccountingDocDetail_DebtorAmount] MONEY NULL,
		[AccountingDocDetail_CreditorAmount] MONEY NULL,
		[AccountingDocument_ReferID] INT NULL,
		[Coding_Coding] BIGINT NULL,
		[Coding_Title] NVARCHAR(MAX) NULL,
		[floatCode_Title] NVARCHAR(MAX) NULL,
		[AccountingDocument_Description] NVARCHAR(MAX) NULL,
		[RemainRunningTotal] MONEY NULL
	);
	INSERT INTO @Result ([RowNum], [AccountingDocDetail_AccDocumentID], [AccountingDocument_IDCode], [AccountingDocument_DateDoc], [AccountingDocDetail_DebtorAmount], [AccountingDocDetail_CreditorAmount], [AccountingDocument_ReferID], [Coding_Coding], [Coding_Title], [floatCode_Title], [AccountingDocument_Description], [RemainRunningTotal])
	SELECT j.RowNum, j.AccountingDocDetail_AccDocumentID, j.AccountingDocument_IDCode, j.AccountingDocument_DateDoc, j.AccountingDocDetail_DebtorAmount,
		j.AccountingDocDetail_CreditorAmount, j.AccountingDocument_ReferID, j.AccountingDocDetail_Coding, c.Coding_Title, f.floatCode_Title,
		j.AccountingDocument_Description, j.RemainRunningTotal
	FROM dbo.DiscountJournalRows(@myUsers, @myFromDate, @myToDate, @myFromNumber, @myToNumber, @myFromtime, @myToTime, @myReferID, @myFloatID) j
	LEFT JOIN dbo.Coding c ON c.Coding_Coding = j.AccountingDocDetail_Coding AND ISNULL(c.Coding_Recycle, 0) = 0
	LEFT JOIN dbo.floatCode f ON f.ID = j.AccountingDocDetail_floatCodeID
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR j.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [RowNum], [AccountingDocDetail_AccDocumentID], [AccountingDocument_IDCode], [AccountingDocument_DateDoc], [AccountingDocDetail_DebtorAmount], [AccountingDocDetail_CreditorAmount], [AccountingDocument_ReferID], [Coding_Coding], [Coding_Title], [floatCode_Title], [AccountingDocument_Description], [RemainRunningTotal] FROM @Result ORDER BY [RowNum];
END
GO

-- Count and sums of sp_DiscountJournal's lines over every page.
CREATE OR ALTER PROCEDURE dbo.sp_DiscountJournalRowCount
	@myUSID INT,
	@myUsers INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromNumber INT,
	@myToNumber INT,
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT,
	@myFloatID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[CountAllRow] INT NULL,
		[SumDebtorAmountAll] MONEY NULL,
		[SumCreditorAmountAll] MONEY NULL
	);
	INSERT INTO @Result ([CountAllRow], [SumDebtorAmountAll], [SumCreditorAmountAll])
	SELECT COUNT(*), ISNULL(SUM(j.AccountingDocDetail_DebtorAmount), 0), ISNULL(SUM(j.AccountingDocDetail_CreditorAmount), 0)
	FROM dbo.DiscountJournalRows(@myUsers, @myFromDate, @myToDate, @myFromNumber, @myToNumber, @myFromtime, @myToTime, @myReferID, @myFloatID) j;
	SELECT [CountAllRow], [SumDebtorAmountAll], [SumCreditorAmountAll] FROM @Result;
END
GO

-- One page of the cash boxes' lines (dbo.CashJournalRows, @Arzi 0) in base currency, with currency,
-- document type and float code titles.
CREATE OR ALTER PROCEDURE dbo.sp_DocumentCashJournal
	@myUSID INT,
	@myUsers INT,
	@myCustomerId INT,
	@myCustomer_Coding BIGINT,
	@myCashId INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromNumber INT,
	@myToNumber INT,
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT,
	@myDocumentTypeID INT,
	@myFloatID INT,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowNum] BIGINT NULL,
		[AccountingDocument_DateDoc] DATETIME NULL,
		[AccountingDocument_DateSet] DATETIME NULL,
		[AccountingDocument_ReferID] INT NULL,
		[AccountingDocDetail_AccDocumentID] INT NULL,
		[AccountingDocDetail_CurrencyID] INT NULL,
		[AccountingDocDetail_CurrencyPrice] MONEY NULL,
		[CurrencyUnit_Title] NVARCHAR(MAX) NULL,
		[DebtorAmountCu] MONEY NULL,
		[CreditorAmountCu] MONEY NULL,
		[AccountingDocDetail_DebtorAmount] MONEY NULL,
		[AccountingDocDetail_CreditorAmount] MONEY NULL,
		[AccountingDocument_IDCode] MONEY NULL,
		[AccountingDocDetail_Description] NVARCHAR(MAX) NULL,
		[AccountingDocument_Number] INT NULL,
		[DocumentType_Title] NVARCHAR(MAX) NULL,
		[floatCode_Title] NVARCHAR(MAX) NULL,
		[Cash_ID] INT NOT NULL,
		[Cash_Name] NVARCHAR(MAX) NULL,
		[RemainRunningTotal] MONEY NULL
	);
	INSERT INTO @Result ([RowNum], [AccountingDocument_DateDoc], [AccountingDocument_DateSet], [AccountingDocument_ReferID], [AccountingDocDetail_AccDocumentID], [AccountingDocDetail_CurrencyID], [AccountingDocDetail_CurrencyPrice], [CurrencyUnit_Title], [DebtorAmountCu], [CreditorAmountCu], [AccountingDocDetail_DebtorAmount], [AccountingDocDetail_CreditorAmount], [AccountingDocument_IDCode], [AccountingDocDetail_Description], [AccountingDocument_Number], [DocumentType_Title], [floatCode_Title], [Cash_ID], [Cash_Name], [RemainRunningTotal])
	SELECT j.RowNum, j.AccountingDocument_DateDoc, j.AccountingDocument_DateSet, j.AccountingDocument_ReferID, j.AccountingDocDetail_AccDocumentID,
		j.AccountingDocDetail_CurrencyID, j.AccountingDocDetail_CurrencyPrice, u.CurrencyUnit_Title, j.DebtorAmountCu, j.CreditorAmountCu,
		j.DebtorAmount, j.CreditorAmount, j.AccountingDocument_IDCode, j.AccountingDocDetail_Description, j.AccountingDocument_Number, dt.DocumentType_Title,
		f.floatCode_Title, j.Cash_ID, j.Cash_Name, j.RemainRunningTotal
	FROM dbo.CashJournalRows(0, @myUsers, @myCustomerId, @myCustomer_Coding, @myCashId, @myFromDate, @myToDate, @myFromNumber, @myToNumber,
		@myFromtime, @myToTime, @myReferID, @myDocumentTypeID, @myFloatID) j
	LEFT JOIN dbo.CurrencyUnit u ON u.CurrencyUnit_ID = j.AccountingDocDetail_CurrencyID
	LEFT JOIN dbo.DocumentType dt ON dt.DocumentType_ID = j.AccountingDocument_DocumentType
	LEFT JOIN dbo.floatCode f ON f.ID = j.AccountingDocDetail_floatCodeID
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR j.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [RowNum], [AccountingDocument_DateDoc], [AccountingDocument_DateSet], [AccountingDocument_ReferID], [AccountingDocDetail_AccDocumentID], [AccountingDocDetail_CurrencyID], [AccountingDocDetail_CurrencyPrice], [CurrencyUnit_Title], [DebtorAmountCu], [CreditorAmountCu], [AccountingDocDetail_DebtorAmount], [AccountingDocDetail_CreditorAmount], [AccountingDocument_IDCode], [AccountingDocDetail_Description], [AccountingDocument_Number], [DocumentType_Title], [floatCode_Title], [Cash_ID], [Cash_Name], [RemainRunningTotal] FROM @Result ORDER BY [RowNum];
END
GO

-- One page of the cash boxes' lines (dbo.CashJournalRows, @Arzi 1) in currency, with currency,
-- document type and float code titles.
CREATE OR ALTER PROCEDURE dbo.sp_DocumentCashJournalArzi
	@myUSID INT,
	@myUsers INT,
	@myCustomerId INT,
	@myCustomer_Coding BIGINT,
	@myCashId INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromNumber INT,
	@myToNumber INT,
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT,
	@myDocumentTypeID INT,
	@myFloatID INT,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowNum] BIGINT NULL,
		[AccountingDocument_DateDoc] DATETIME NULL,
		[AccountingDocument_DateSet] DATETIME NULL,
		[AccountingDocument_ReferID] INT NULL,
		[AccountingDocDetail_AccDocumentID] INT NULL,
		[AccountingDocDetail_CurrencyID] INT NULL,
		[AccountingDocDetail_CurrencyPrice] MONEY NULL,
		[CurrencyUnit_Title] NVARCHAR(MAX) NULL,
		[DebtorAmountCu] MONEY NULL,
		[CreditorAmountCu] MONEY NULL,
		[AccountingDocDetail_DebtorAmount] MONEY NULL,
		[AccountingDocDetail_CreditorAmount] MONEY NULL,
		[AccountingDocument_IDCode] MONEY NULL,
		[AccountingDocDetail_Description] NVARCHAR(MAX) NULL,
		[AccountingDocument_Number] INT NULL,
		[DocumentType_Title] NVARCHAR(MAX) NULL,
		[floatCode_Title] NVARCHAR(MAX) NULL,
		[Cash_ID] INT NOT NULL,
		[Cash_Name] NVARCHAR(MAX) NULL,
		[RemainRunningTotal] MONEY NULL
	);
	INSERT INTO @Result ([RowNum], [AccountingDocument_DateDoc], [AccountingDocument_DateSet], [AccountingDocument_ReferID], [AccountingDocDetail_AccDocumentID], [AccountingDocDetail_CurrencyID], [AccountingDocDetail_CurrencyPrice], [CurrencyUnit_Title], [DebtorAmountCu], [CreditorAmountCu], [AccountingDocDetail_DebtorAmount], [AccountingDocDetail_CreditorAmount], [AccountingDocument_IDCode], [AccountingDocDetail_Description], [AccountingDocument_Number], [DocumentType_Title], [floatCode_Title], [Cash_ID], [Cash_Name], [RemainRunningTotal])
	SELECT j.RowNum, j.AccountingDocument_DateDoc, j.AccountingDocument_DateSet, j.AccountingDocument_ReferID, j.AccountingDocDetail_AccDocumentID,
		j.AccountingDocDetail_CurrencyID, j.AccountingDocDetail_CurrencyPrice, u.CurrencyUnit_Title, j.DebtorAmountCu, j.CreditorAmountCu,
		j.DebtorAmountCu, j.CreditorAmountCu, j.AccountingDocument_IDCode, j.AccountingDocDetail_Description, j.AccountingDocument_Number, dt.DocumentType_Title,
		f.floatCode_Title, j.Cash_ID, j.Cash_Name, j.RemainRunningTotal
	FROM dbo.CashJournalRows(1, @myUsers, @myCustomerId, @myCustomer_Coding, @myCashId, @myFromDate, @myToDate, @myFromNumber, @myToNumber,
		@myFromtime, @myToTime, @myReferID, @myDocumentTypeID, @myFloatID) j
	LEFT JOIN dbo.CurrencyUnit u ON u.CurrencyUnit_ID = j.AccountingDocDetail_CurrencyID
	LEFT JOIN dbo.DocumentType dt ON dt.DocumentType_ID = j.AccountingDocument_DocumentType
	LEFT JOIN dbo.floatCode f ON f.ID = j.AccountingDocDetail_floatCodeID
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR j.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [RowNum], [AccountingDocument_DateDoc], [AccountingDocument_DateSet], [AccountingDocument_ReferID], [AccountingDocDetail_AccDocumentID], [AccountingDocDetail_CurrencyID], [AccountingDocDetail_CurrencyPrice], [CurrencyUnit_Title], [DebtorAmountCu], [CreditorAmountCu], [AccountingDocDetail_DebtorAmount], [AccountingDocDetail_CreditorAmount], [AccountingDocument_IDCode], [AccountingDocDetail_Description], [AccountingDocument_Number], [DocumentType_Title], [floatCode_Title], [Cash_ID], [Cash_Name], [RemainRunningTotal] FROM @Result ORDER BY [RowNum];
END
GO

-- Count and currency sums of sp_DocumentCashJournalArzi's lines over every page.
CREATE OR ALTER PROCEDURE dbo.sp_DocumentCashJournalArziRowCount
	@myUSID INT,
	@myUsers INT,
	@myCustomerId INT,
	@myCustomer_Coding BIGINT,
	@myCashId INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromNumber INT,
	@myToNumber INT,
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT,
	@myDocumentTypeID INT,
	@myFloatID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[CountAllRow] INT NULL,
		[SumDebtorAmountAll] MONEY NULL,
		[SumCreditorAmountAll] MONEY NULL
	);
	INSERT INTO @Result ([CountAllRow], [SumDebtorAmountAll], [SumCreditorAmountAll])
	SELECT COUNT(*), ISNULL(SUM(j.DebtorAmountCu), 0), ISNULL(SUM(j.CreditorAmountCu), 0)
	FROM dbo.CashJournalRows(1, @myUsers, @myCustomerId, @myCustomer_Coding, @myCashId, @myFromDate, @myToDate, @myFromNumber, @myToNumber,
		@myFromtime, @myToTime, @myReferID, @myDocumentTypeID, @myFloatID) j;
	SELECT [CountAllRow], [SumDebtorAmountAll], [SumCreditorAmountAll] FROM @Result;
END
GO

-- Count and base-currency sums of sp_DocumentCashJournal's lines over every page.
CREATE OR ALTER PROCEDURE dbo.sp_DocumentCashJournalRowCount
	@myUSID INT,
	@myUsers INT,
	@myCustomerId INT,
	@myCustomer_Coding BIGINT,
	@myCashId INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromNumber INT,
	@myToNumber INT,
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT,
	@myDocumentTypeID INT,
	@myFloatID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[CountAllRow] INT NULL,
		[SumDebtorAmountAll] MONEY NULL,
		[SumCreditorAmountAll] MONEY NULL
	);
	INSERT INTO @Result ([CountAllRow], [SumDebtorAmountAll], [SumCreditorAmountAll])
	SELECT COUNT(*), ISNULL(SUM(j.DebtorAmount), 0), ISNULL(SUM(j.CreditorAmount), 0)
	FROM dbo.CashJournalRows(0, @myUsers, @myCustomerId, @myCustomer_Coding, @myCashId, @myFromDate, @myToDate, @myFromNumber, @myToNumber,
		@myFromtime, @myToTime, @myReferID, @myDocumentTypeID, @myFloatID) j;
	SELECT [CountAllRow], [SumDebtorAmountAll], [SumCreditorAmountAll] FROM @Result;
END
GO

-- The deleted (recycled) records FillEditReport lists for a person or account: invoices and
-- storage slips (their refer), receipts and payments (3, 4) and hand-made accounting documents
-- (0, with their description), by document date and save time, numbered by deletion date.
CREATE OR ALTER FUNCTION dbo.EditReportRows(@myCustomerCoding BIGINT, @myCustomerID INT, @myFromDate DATE, @myToDate DATE, @myFromtime TIME, @myToTime TIME)
RETURNS TABLE
AS
RETURN
	WITH edits AS (
		SELECT f.Factor_FactorDate AS DateDoc, f.Factor_DateSet AS DateSet, f.Factor_RecycleDateSet AS RecycleDate, f.Factor_CustomerID AS CustomerID,
			f.Factor_ID AS ID, CAST(NULL AS NVARCHAR(MAX)) AS DescriptionString, f.Factor_ReferID AS ReferId, f.Factor_FactorNum AS FishId
		FROM dbo.Factor f
		WHERE f.Factor_Recycle = 1 AND (@myCustomerID IS NULL OR f.Factor_CustomerID = @myCustomerID)
			AND (@myCustomerCoding IS NULL OR f.Factor_CustomerID IN (SELECT k.Customer_ID FROM dbo.Customer k WHERE k.Customer_Coding = @myCustomerCoding))
		UNION ALL
		SELECT rp.RecivePayment_Date, rp.RecivePayment_DateSet, rp.RecivePayment_RecycleDateSet, rp.RecivePayment_CustomerID, rp.RecivePayment_ID,
			rp.RecivePayment_Description, rp.RecivePayment_ReferID, rp.RecivePayment_FishID
		FROM dbo.RecivePayment rp
		WHERE rp.RecivePayment_Recycle = 1 AND (@myCustomerID IS NULL OR rp.RecivePayment_CustomerID = @myCustomerID)
			AND (@myCustomerCoding IS NULL OR rp.RecivePayment_CustomerID IN (SELECT k.Customer_ID FROM dbo.Customer k WHERE k.Customer_Coding = @myCustomerCoding))
		UNION ALL
		SELECT d.AccountingDocument_DateDoc, d.AccountingDocument_DateSet, d.AccountingDocument_RecycleDateSet, NULL, d.AccountingDocument_ID,
			d.AccountingDocument_Description, 0, d.AccountingDocument_IDCode
		FROM dbo.AccountingDocument d
		WHERE d.AccountingDocument_Recycle = 1 AND ISNULL(d.AccountingDocument_ReferID, 0) = 0
			AND (@myCustomerID IS NULL OR EXISTS (SELECT 1 FROM dbo.AccountingDocDetail dd
				WHERE dd.AccountingDocDetail_AccDocumentID = d.AccountingDocument_ID AND dd.AccountingDocDetail_Customer_ID = @myCustomerID))
			AND (@myCustomerCoding IS NULL OR EXISTS (SELECT 1 FROM dbo.AccountingDocDetail dd
				WHERE dd.AccountingDocDetail_AccDocumentID = d.AccountingDocument_ID AND dd.AccountingDocDetail_Coding = @myCustomerCoding))
	)
	SELECT e.*, ROW_NUMBER() OVER (ORDER BY e.RecycleDate DESC, e.ID DESC) AS RowNum
	FROM edits e
	WHERE (@myFromDate IS NULL OR CAST(e.DateDoc AS DATE) >= @myFromDate)
		AND (@myToDate IS NULL OR CAST(e.DateDoc AS DATE) <= @myToDate)
		AND (@myFromtime IS NULL OR CAST(e.DateSet AS TIME) >= @myFromtime)
		AND (@myToTime IS NULL OR CAST(e.DateSet AS TIME) <= @myToTime);
GO

-- One page of dbo.EditReportRows with the person's name.
CREATE OR ALTER PROCEDURE dbo.sp_EditReport
	@myUSID INT,
	@myCustomerCoding BIGINT,
	@myCustomerID INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowNum] BIGINT NULL,
		[DateDoc] DATETIME NULL,
		[DateSet] DATETIME NULL,
		[RecycleDate] DATETIME NULL,
		[NameFamily] NVARCHAR(MAX) NULL,
		[ID] INT NOT NULL,
		[DescriptionString] NVARCHAR(MAX) NULL,
		[ReferId] INT NULL,
		[FishId] MONEY NULL
	);
	INSERT INTO @Result ([RowNum], [DateDoc], [DateSet], [RecycleDate], [NameFamily], [ID], [DescriptionString], [ReferId], [FishId])
	SELECT e.RowNum, e.DateDoc, e.DateSet, e.RecycleDate, LTRIM(ISNULL(cu.Customer_Name, '') + ' ' + ISNULL(cu.Customer_family, '')), e.ID,
		e.DescriptionString, e.ReferId, e.FishId
	FROM dbo.EditReportRows(@myCustomerCoding, @myCustomerID, @myFromDate, @myToDate, @myFromtime, @myToTime) e
	LEFT JOIN dbo.Customer cu ON cu.Customer_ID = e.CustomerID
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR e.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [RowNum], [DateDoc], [DateSet], [RecycleDate], [NameFamily], [ID], [DescriptionString], [ReferId], [FishId] FROM @Result ORDER BY [RowNum];
END
GO

-- Every row of dbo.EditReportRows (all pages); FillEditReport only checks that one exists.
CREATE OR ALTER PROCEDURE dbo.sp_EditReportRowCount
	@myUSID INT,
	@myCustomerCoding BIGINT,
	@myCustomerID INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowNum] BIGINT NULL,
		[DateDoc] DATETIME NULL,
		[DateSet] DATETIME NULL,
		[RecycleDate] DATETIME NULL,
		[NameFamily] NVARCHAR(MAX) NULL,
		[ID] INT NOT NULL,
		[DescriptionString] NVARCHAR(MAX) NULL,
		[ReferId] INT NULL,
		[FishId] MONEY NULL
	);
	INSERT INTO @Result ([RowNum], [DateDoc], [DateSet], [RecycleDate], [NameFamily], [ID], [DescriptionString], [ReferId], [FishId])
	SELECT e.RowNum, e.DateDoc, e.DateSet, e.RecycleDate, LTRIM(ISNULL(cu.Customer_Name, '') + ' ' + ISNULL(cu.Customer_family, '')), e.ID,
		e.DescriptionString, e.ReferId, e.FishId
	FROM dbo.EditReportRows(@myCustomerCoding, @myCustomerID, @myFromDate, @myToDate, @myFromtime, @myToTime) e
	LEFT JOIN dbo.Customer cu ON cu.Customer_ID = e.CustomerID;
	SELECT [RowNum], [DateDoc], [DateSet], [RecycleDate], [NameFamily], [ID], [DescriptionString], [ReferId], [FishId] FROM @Result ORDER BY [RowNum];
END
GO

-- One page of the live invoices that carry a clearing date (user, person, dates, times,
-- numbers, refer), by clearing date, with the person's account balance.
CREATE OR ALTER PROCEDURE dbo.sp_FacrorsClearingDate
	@myUSID INT,
	@myUsers INT,
	@myCustomerID INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myFromNumber INT,
	@myToNumber INT,
	@myReferID INT,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowNum] BIGINT NULL,
		[CustomerNameFamily] NVARCHAR(MAX) NULL,
		[Factor_FactorDate] DATETIME NULL,
		[Factor_FactorNum] MONEY NULL,
		[Factor_ID] INT NOT NULL,
		[Factor_DateSet] DATETIME NULL,
		[Factor_TotalAmount] MONEY NULL,
		[Factor_ClearingDate] DATETIME NULL,
		[Factor_ReferID] INT NULL,
		[Coding_Remained] MONEY NULL,
		[Factor_Recycle] INT NULL,
		[Factor_RequestNumber] DECIMAL(18,0) NULL,
		[Customer_Remained] MONEY NULL
	);
	WITH inv AS (
		SELECT f.*, ROW_NUMBER() OVER (ORDER BY f.Factor_ClearingDate, f.Factor_ID) AS RowNum
		FROM dbo.Factor f
		WHERE ISNULL(f.Factor_Recycle, 0) = 0 AND f.Factor_ClearingDate IS NOT NULL
			AND (@myUsers IS NULL OR f.Factor_USID = @myUsers)
			AND (@myCustomerID IS NULL OR f.Factor_CustomerID = @myCustomerID)
			AND (@myFromDate IS NULL OR CAST(f.Factor_FactorDate AS DATE) >= @myFromDate)
			AND (@myToDate IS NULL OR CAST(f.Factor_FactorDate AS DATE) <= @myToDate)
			AND (@myFromtime IS NULL OR CAST(f.Factor_DateSet AS TIME) >= @myFromtime)
			AND (@myToTime IS NULL OR CAST(f.Factor_DateSet AS TIME) <= @myToTime)
			AND (@myFromNumber IS NULL OR f.Factor_FactorNum >= @myFromNumber)
			AND (@myToNumber IS NULL OR f.Factor_FactorNum <= @myToNumber)
			AND (@myReferID IS NULL OR f.Factor_ReferID = @myReferID)
	)
	INSERT INTO @Result ([RowNum], [CustomerNameFamily], [Factor_FactorDate], [Factor_FactorNum], [Factor_ID], [Factor_DateSet], [Factor_TotalAmount], [Factor_ClearingDate], [Factor_ReferID], [Coding_Remained], [Factor_Recycle], [Factor_RequestNumber], [Customer_Remained])
	SELECT i.RowNum, LTRIM(ISNULL(cu.Customer_Name, '') + ' ' + ISNULL(cu.Customer_family, '')), i.Factor_FactorDate, i.Factor_FactorNum, i.Factor_ID,
		i.Factor_DateSet, i.Factor_TotalAmount, i.Factor_ClearingDate, i.Factor_ReferID,
		(SELECT SUM((ISNULL(dd.AccountingDocDetail_DebtorAmount, 0) - ISNULL(dd.AccountingDocDetail_CreditorAmount, 0))
				* CASE WHEN dd.AccountingDocDetail_CurrencyID > 1 THEN ISNULL(dd.AccountingDocDetail_CurrencyPrice, 1) ELSE 1 END)
			FROM dbo.AccountingDocDetail dd
			INNER JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = dd.AccountingDocDetail_AccDocumentID
			WHERE dd.AccountingDocDetail_Coding = cu.Customer_Coding AND ISNULL(d.AccountingDocument_Recycle, 0) = 0),
		CAST(ISNULL(i.Factor_Recycle, 0) AS INT), i.Factor_RequestNumber, cu.Customer_Remained
	FROM inv i
	LEFT JOIN dbo.Customer cu ON cu.Customer_ID = i.Factor_CustomerID
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR i.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [RowNum], [CustomerNameFamily], [Factor_FactorDate], [Factor_FactorNum], [Factor_ID], [Factor_DateSet], [Factor_TotalAmount], [Factor_ClearingDate], [Factor_ReferID], [Coding_Remained], [Factor_Recycle], [Factor_RequestNumber], [Customer_Remained] FROM @Result ORDER BY [RowNum];
END
GO

-- The person's live invoices dated the same day as @myToDate (the repeat-invoice check).
CREATE OR ALTER PROCEDURE dbo.sp_FactorNotRepeate
	@myUSID INT,
	@myCustomerID INT,
	@myToDate DATETIME
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Factor_FactorDate] DATETIME NULL,
		[Factor_CustomerID] INT NULL,
		[Factor_ID] INT NOT NULL,
		[Factor_ReferID] INT NULL
	);
	INSERT INTO @Result ([Factor_FactorDate], [Factor_CustomerID], [Factor_ID], [Factor_ReferID])
	SELECT f.Factor_FactorDate, f.Factor_CustomerID, f.Factor_ID, f.Factor_ReferID
	FROM dbo.Factor f
	WHERE ISNULL(f.Factor_Recycle, 0) = 0 AND f.Factor_CustomerID = @myCustomerID
		AND CAST(f.Factor_FactorDate AS DATE) = CAST(@myToDate AS DATE);
	SELECT [Factor_FactorDate], [Factor_CustomerID], [Factor_ID], [Factor_ReferID] FROM @Result ORDER BY [Factor_ID];
END
GO

-- The live invoice and slip lines that move stock (dbo.StockMoves' refers, a move's source
-- line once) dated up to @myToDate, oldest first, for the stock valuation.
CREATE OR ALTER PROCEDURE dbo.sp_FactorsListMojodi
	@myUSID INT,
	@myToDate DATETIME
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[FactorDetail_ProductID] INT NULL,
		[Factor_FactorDate] DATETIME NULL,
		[FactorDetail_Count] MONEY NULL,
		[FactorDetail_FeeAmount] MONEY NULL,
		[Factor_CustomerID] INT NULL,
		[Factor_ID] INT NOT NULL,
		[Factor_ReferID] INT NULL,
		[FactorDetail_ID] INT NOT NULL
	);
	INSERT INTO @Result ([FactorDetail_ProductID], [Factor_FactorDate], [FactorDetail_Count], [FactorDetail_FeeAmount], [Factor_CustomerID], [Factor_ID], [Factor_ReferID], [FactorDetail_ID])
	SELECT fd.FactorDetail_ProductID, f.Factor_FactorDate, fd.FactorDetail_Count, fd.FactorDetail_FeeAmount, f.Factor_CustomerID, f.Factor_ID,
		f.Factor_ReferID, fd.FactorDetail_ID
	FROM dbo.FactorDetail fd
	INNER JOIN dbo.Factor f ON f.Factor_ID = fd.FactorDetail_FactorID
	WHERE ISNULL(f.Factor_Recycle, 0) = 0 AND f.Factor_ReferID IN (1, 32, 34, 37, 2, 31, 35, 36, 38)
		AND (@myToDate IS NULL OR f.Factor_FactorDate <= @myToDate);
	SELECT [FactorDetail_ProductID], [Factor_FactorDate], [FactorDetail_Count], [FactorDetail_FeeAmount], [Factor_CustomerID], [Factor_ID], [Factor_ReferID], [FactorDetail_ID] FROM @Result ORDER BY [Factor_FactorDate], [FactorDetail_ID];
END
GO

-- A product's lines in the live invoices of one refer, with the person and how many deleted
-- versions (edits) the invoice number has (fg).
CREATE OR ALTER PROCEDURE dbo.sp_FactorsMonitoring
	@myUSID INT,
	@myRefer INT,
	@myproductID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[FactorDetail_ProductID] INT NULL,
		[Factor_FactorDate] DATETIME NULL,
		[FactorDetail_Count] MONEY NULL,
		[FactorDetail_FeeAmount] MONEY NULL,
		[FactorDetail_TotalAmount] MONEY NULL,
		[Factor_FactorNum] MONEY NULL,
		[FactorDetail_DiscountAmount1] MONEY NULL,
		[FactorDetail_DiscountAmount12] MONEY NULL,
		[FactorDetail_DiscountPercent1] FLOAT NULL,
		[FactorDetail_DiscountPercent12] FLOAT NULL,
		[FactorDetail_DuesPercent] FLOAT NULL,
		[FactorDetail_DuesAmount] MONEY NULL,
		[FactorDetail_TaxAmount] MONEY NULL,
		[FactorDetail_TaxPercent] FLOAT NULL,
		[Factor_CustomerID] INT NULL,
		[Factor_ID] INT NOT NULL,
		[Factor_ReferID] INT NULL,
		[FactorDetail_ID] INT NOT NULL,
		[Customer_Name] NVARCHAR(MAX) NULL,
		[Customer_family] NVARCHAR(MAX) NULL,
		[Customer_CustomerCode] BIGINT NULL,
		[fg] INT NULL
	);
	INSERT INTO @Result ([FactorDetail_ProductID], [Factor_FactorDate], [FactorDetail_Count], [FactorDetail_FeeAmount], [FactorDetail_TotalAmount], [Factor_FactorNum], [FactorDetail_DiscountAmount1], [FactorDetail_DiscountAmount12], [FactorDetail_DiscountPercent1], [FactorDetail_DiscountPercent12], [FactorDetail_DuesPercent], [FactorDetail_DuesAmount], [FactorDetail_TaxAmount], [FactorDetail_TaxPercent], [Factor_CustomerID], [Factor_ID], [Factor_ReferID], [FactorDetail_ID], [Customer_Name], [Customer_family], [Customer_CustomerCode], [fg])
	SELECT fd.FactorDetail_ProductID, f.Factor_FactorDate, fd.FactorDetail_Count, fd.FactorDetail_FeeAmount, fd.FactorDetail_TotalAmount, f.Factor_FactorNum,
		fd.FactorDetail_DiscountAmount1, fd.FactorDetail_DiscountAmount12, fd.FactorDetail_DiscountPercent1, fd.FactorDetail_DiscountPercent12,
		fd.FactorDetail_DuesPercent, fd.FactorDetail_DuesAmount, fd.FactorDetail_TaxAmount, fd.FactorDetail_TaxPercent, f.Factor_CustomerID, f.Factor_ID,
		f.Factor_ReferID, fd.FactorDetail_ID, cu.Customer_Name, cu.Customer_family, cu.Customer_CustomerCode,
		(SELECT COUNT(*) FROM dbo.Factor e WHERE e.Factor_Recycle = 1 AND e.Factor_FactorNum = f.Factor_FactorNum AND e.Factor_ReferID = f.Factor_ReferID)
	FROM dbo.FactorDetail fd
	INNER JOIN dbo.Factor f ON f.Factor_ID = fd.FactorDetail_FactorID
	LEFT JOIN dbo.Customer cu ON cu.Customer_ID = f.Factor_CustomerID
	WHERE ISNULL(f.Factor_Recycle, 0) = 0 AND (@myRefer IS NULL OR f.Factor_ReferID = @myRefer)
		AND (@myproductID IS NULL OR fd.FactorDetail_ProductID = @myproductID);
	SELECT [FactorDetail_ProductID], [Factor_FactorDate], [FactorDetail_Count], [FactorDetail_FeeAmount], [FactorDetail_TotalAmount], [Factor_FactorNum], [FactorDetail_DiscountAmount1], [FactorDetail_DiscountAmount12], [FactorDetail_DiscountPercent1], [FactorDetail_DiscountPercent12], [FactorDetail_DuesPercent], [FactorDetail_DuesAmount], [FactorDetail_TaxAmount], [FactorDetail_TaxPercent], [Factor_CustomerID], [Factor_ID], [Factor_ReferID], [FactorDetail_ID], [Customer_Name], [Customer_family], [Customer_CustomerCode], [fg] FROM @Result ORDER BY [Factor_FactorDate] DESC, [FactorDetail_ID] DESC;
END
GO

-- The live buy fee lists (of a person when given) whose period meets the dates, with the
-- person; a list is active while today lies in its period. The model maps no date, active or
-- recycle-date column for the lists, so ProductFeeBuyHeader_Date and _RecycleDateSet stay empty.
CREATE OR ALTER PROCEDURE dbo.sp_FeeBuyListAllCustomer
	@myUSID INT,
	@myUsers INT,
	@myCustomerID INT,
	@myFromDate DATE,
	@myToDate DATE
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[CustomerNameFamily] NVARCHAR(MAX) NULL,
		[ProductFeeBuyHeader_Active] BIT NULL,
		[ProductFeeBuyHeader_CustomerID] INT NULL,
		[ProductFeeBuyHeader_Date] DATETIME NULL,
		[ProductFeeBuyHeader_Description] NVARCHAR(MAX) NULL,
		[ProductFeeBuyHeader_EndDate] DATETIME NULL,
		[ProductFeeBuyHeader_ID] INT NOT NULL,
		[ProductFeeBuyHeader_Recycle] BIT NULL,
		[ProductFeeBuyHeader_RecycleDateSet] DATETIME NULL,
		[ProductFeeBuyHeader_RecycleUSID] INT NULL,
		[ProductFeeBuyHeader_StartDate] DATETIME NULL,
		[ProductFeeBuyHeader_Title] NVARCHAR(50) NULL,
		[Customer_CustomerCode] BIGINT NULL
	);
	INSERT INTO @Result ([CustomerNameFamily], [ProductFeeBuyHeader_Active], [ProductFeeBuyHeader_CustomerID], [ProductFeeBuyHeader_Date], [ProductFeeBuyHeader_Description], [ProductFeeBuyHeader_EndDate], [ProductFeeBuyHeader_ID], [ProductFeeBuyHeader_Recycle], [ProductFeeBuyHeader_RecycleDateSet], [ProductFeeBuyHeader_RecycleUSID], [ProductFeeBuyHeader_StartDate], [ProductFeeBuyHeader_Title], [Customer_CustomerCode])
	SELECT LTRIM(ISNULL(cu.Customer_Name, '') + ' ' + ISNULL(cu.Customer_family, '')),
		CAST(CASE WHEN GETDATE() >= h.ProductFeeBuyHeader_StartDate AND (h.ProductFeeBuyHeader_EndDate IS NULL OR GETDATE() <= h.ProductFeeBuyHeader_EndDate) THEN 1 ELSE 0 END AS BIT),
		h.ProductFeeBuyHeader_CustomerID, CAST(NULL AS DATETIME), h.ProductFeeBuyHeader_Description, h.ProductFeeBuyHeader_EndDate, h.ProductFeeBuyHeader_ID,
		h.ProductFeeBuyHeader_Recycle, CAST(NULL AS DATETIME), h.ProductFeeBuyHeader_RecycleUSID, h.ProductFeeBuyHeader_StartDate,
		LEFT(h.ProductFeeBuyHeader_Title, 50), cu.Customer_CustomerCode
	FROM dbo.ProductFeeBuyHeader h
	LEFT JOIN dbo.Customer cu ON cu.Customer_ID = h.ProductFeeBuyHeader_CustomerID
	WHERE ISNULL(h.ProductFeeBuyHeader_Recycle, 0) = 0
		AND (@myCustomerID IS NULL OR h.ProductFeeBuyHeader_CustomerID = @myCustomerID)
		AND (@myFromDate IS NULL OR h.ProductFeeBuyHeader_EndDate IS NULL OR CAST(h.ProductFeeBuyHeader_EndDate AS DATE) >= @myFromDate)
		AND (@myToDate IS NULL OR CAST(h.ProductFeeBuyHeader_StartDate AS DATE) <= @myToDate);
	SELECT [CustomerNameFamily], [ProductFeeBuyHeader_Active], [ProductFeeBuyHeader_CustomerID], [ProductFeeBuyHeader_Date], [ProductFeeBuyHeader_Description], [ProductFeeBuyHeader_EndDate], [ProductFeeBuyHeader_ID], [ProductFeeBuyHeader_Recycle], [ProductFeeBuyHeader_RecycleDateSet], [ProductFeeBuyHeader_RecycleUSID], [ProductFeeBuyHeader_StartDate], [ProductFeeBuyHeader_Title], [Customer_CustomerCode] FROM @Result ORDER BY [ProductFeeBuyHeader_StartDate], [ProductFeeBuyHeader_ID];
END
GO

-- The balance (absolute, on the account's own side) of the account @myCoding and its
-- sub-accounts in the live documents, in base currency, for the financial ratios.
CREATE OR ALTER PROCEDURE dbo.sp_FinancialRatio
	@myCoding NVARCHAR(50)
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[TotalAmount] MONEY NULL
	);
	INSERT INTO @Result ([TotalAmount])
	SELECT ABS(ISNULL(SUM((ISNULL(dd.AccountingDocDetail_DebtorAmount, 0) - ISNULL(dd.AccountingDocDetail_CreditorAmount, 0))
			* CASE WHEN dd.AccountingDocDetail_CurrencyID > 1 THEN ISNULL(dd.AccountingDocDetail_CurrencyPrice, 1) ELSE 1 END), 0))
	FROM dbo.AccountingDocDetail dd
	INNER JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = dd.AccountingDocDetail_AccDocumentID
	WHERE ISNULL(d.AccountingDocument_Recycle, 0) = 0 AND ISNULL(@myCoding, '') <> ''
		AND CAST(dd.AccountingDocDetail_Coding AS NVARCHAR(20)) LIKE @myCoding + '%';
	SELECT [TotalAmount] FROM @Result;
END
GO

-- The float codes each account takes (of one account and/or float code when given), with the
-- account and float code titles; Float_ID is the link row's id.
CREATE OR ALTER PROCEDURE dbo.sp_FloatReferWithCoding
	@myUSID INT,
	@myCoding BIGINT,
	@myFloat_ID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Float_ID] INT NOT NULL,
		[floatRefer_ID] INT NOT NULL,
		[Coding_Title] NVARCHAR(MAX) NULL,
		[Coding_Coding] BIGINT NULL,
		[floatCode_Title] NVARCHAR(MAX) NULL,
		[CodingfloatRefer_Description] NVARCHAR(MAX) NULL
	);
	INSERT INTO @Result ([Float_ID], [floatRefer_ID], [Coding_Title], [Coding_Coding], [floatCode_Title], [CodingfloatRefer_Description])
	SELECT r.ID, f.ID, c.Coding_Title, r.CodingfloatRefer_Coding, f.floatCode_Title, r.CodingfloatRefer_Description
	FROM dbo.CodingfloatRefer r
	INNER JOIN dbo.floatCode f ON f.ID = r.CodingfloatRefer_floatCodeID
	LEFT JOIN dbo.Coding c ON c.Coding_Coding = r.CodingfloatRefer_Coding AND ISNULL(c.Coding_Recycle, 0) = 0
	WHERE (@myCoding IS NULL OR r.CodingfloatRefer_Coding = @myCoding) AND (@myFloat_ID IS NULL OR f.ID = @myFloat_ID);
	SELECT [Float_ID], [floatRefer_ID], [Coding_Title], [Coding_Coding], [floatCode_Title], [CodingfloatRefer_Description] FROM @Result ORDER BY [Coding_Coding], [Float_ID];
END
GO

-- The live cheques of a serial, id or back number (each when given), with bank, owner,
-- recipient and currency.
CREATE OR ALTER PROCEDURE dbo.sp_GetCheck
	@myUSID INT,
	@mySerialId NVARCHAR(MAX),
	@mychequeId INT,
	@myCheck_RowID NVARCHAR(MAX)
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[CurrencyUnit_Title] NVARCHAR(MAX) NULL,
		[Check_CurrencyPrice] MONEY NULL,
		[Check_CurrencyID] INT NULL,
		[Check_ID] INT NULL,
		[OwnerName] NVARCHAR(MAX) NULL,
		[Check_TransferDate] DATE NULL,
		[Check_SerialID] NVARCHAR(MAX) NULL,
		[Check_RowID] NVARCHAR(MAX) NULL,
		[Check_ReturnsDate] DATE NULL,
		[Check_RecoveryDate] DATE NULL,
		[RecipientName] NVARCHAR(MAX) NULL,
		[Check_ReferID] INT NULL,
		[Check_Description] NVARCHAR(MAX) NULL,
		[Check_DeliveryDate] DATE NULL,
		[Check_checking] NVARCHAR(MAX) NULL,
		[Check_CalendarDate] DATE NULL,
		[Check_BranchName] NVARCHAR(MAX) NULL,
		[bankName] NVARCHAR(MAX) NULL,
		[Check_Amount] MONEY NULL
	);
	INSERT INTO @Result ([CurrencyUnit_Title], [Check_CurrencyPrice], [Check_CurrencyID], [Check_ID], [OwnerName], [Check_TransferDate], [Check_SerialID], [Check_RowID], [Check_ReturnsDate], [Check_RecoveryDate], [RecipientName], [Check_ReferID], [Check_Description], [Check_DeliveryDate], [Check_checking], [Check_CalendarDate], [Check_BranchName], [bankName], [Check_Amount])
	SELECT u.CurrencyUnit_Title, c.Check_CurrencyPrice, c.Check_CurrencyID, c.Check_ID, LTRIM(ISNULL(o.Customer_Name, '') + ' ' + ISNULL(o.Customer_family, '')),
		c.Check_TransferDate, c.Check_SerialID, c.Check_RowID, c.Check_ReturnsDate, c.Check_RecoveryDate,
		LTRIM(ISNULL(r.Customer_Name, '') + ' ' + ISNULL(r.Customer_family, '')), c.Check_ReferID, c.Check_Description, c.Check_DeliveryDate,
		c.Check_checking, c.Check_CalendarDate, c.Check_BranchName, ab.AllBank_Name, c.Check_Amount
	FROM dbo.[Check] c
	LEFT JOIN dbo.CurrencyUnit u ON u.CurrencyUnit_ID = c.Check_CurrencyID
	LEFT JOIN dbo.Customer o ON o.Customer_ID = c.Check_CustomerID
	LEFT JOIN dbo.Customer r ON r.Customer_ID = c.Check_Recipient
	LEFT JOIN dbo.AllBank ab ON ab.AllBank_ID = c.Check_AllBankID
	WHERE ISNULL(c.Check_Recycle, 0) = 0
		AND (ISNULL(@mySerialId, '') = '' OR c.Check_SerialID = @mySerialId)
		AND (@mychequeId IS NULL OR c.Check_ID = @mychequeId)
		AND (ISNULL(@myCheck_RowID, '') = '' OR c.Check_RowID = @myCheck_RowID);
	SELECT [CurrencyUnit_Title], [Check_CurrencyPrice], [Check_CurrencyID], [Check_ID], [OwnerName], [Check_TransferDate], [Check_SerialID], [Check_RowID], [Check_ReturnsDate], [Check_RecoveryDate], [RecipientName], [Check_ReferID], [Check_Description], [Check_DeliveryDate], [Check_checking], [Check_CalendarDate], [Check_BranchName], [bankName], [Check_Amount] FROM @Result ORDER BY [Check_ID];
END
GO

-- The id of the live record a refer and number name: an invoice or slip (its number), a
-- receipt or payment (its slip number) or an accounting document (refer 0, its number).
CREATE OR ALTER PROCEDURE dbo.sp_GetIdFromReferAndNumber
	@myReferID INT,
	@myNumber DECIMAL(18,0)
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Id] INT NOT NULL
	);
	INSERT INTO @Result ([Id])
	SELECT TOP 1 x.Id FROM (
		SELECT f.Factor_ID AS Id FROM dbo.Factor f
		WHERE ISNULL(f.Factor_Recycle, 0) = 0 AND f.Factor_ReferID = @myReferID AND f.Factor_FactorNum = @myNumber
		UNION ALL
		SELECT rp.RecivePayment_ID FROM dbo.RecivePayment rp
		WHERE ISNULL(rp.RecivePayment_Recycle, 0) = 0 AND rp.RecivePayment_ReferID = @myReferID AND rp.RecivePayment_FishID = @myNumber
		UNION ALL
		SELECT d.AccountingDocument_ID FROM dbo.AccountingDocument d
		WHERE ISNULL(d.AccountingDocument_Recycle, 0) = 0 AND ISNULL(@myReferID, 0) = 0 AND d.AccountingDocument_Number = @myNumber) x;
	SELECT [Id] FROM @Result;
END
GO

-- The summary journal: a day's base-currency debtor and creditor totals on each account of the
-- level @myTajmieHeaderLength (the lines' code prefixes of that length), between dates and
-- document numbers.
CREATE OR ALTER PROCEDURE dbo.sp_HeaderAccountDocumentSummery
	@myUSID INT,
	@myTajmieHeaderLength INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromNumber DECIMAL(18,0),
	@myToNumber DECIMAL(18,0)
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[AccountingDocument_DateDoc] DATETIME NULL,
		[Coding_Coding] BIGINT NULL,
		[Coding_Title] NVARCHAR(MAX) NULL,
		[CreditorAmount] MONEY NULL,
		[DebtorAmount] MONEY NULL
	);
	WITH lines AS (
		SELECT CAST(CAST(d.AccountingDocument_DateDoc AS DATE) AS DATETIME) AS DayDoc,
			CAST(LEFT(CAST(dd.AccountingDocDetail_Coding AS VARCHAR(20)), @myTajmieHeaderLength) AS BIGINT) AS Code,
			ISNULL(dd.AccountingDocDetail_DebtorAmount, 0) * CASE WHEN dd.AccountingDocDetail_CurrencyID > 1 THEN ISNULL(dd.AccountingDocDetail_CurrencyPrice, 1) ELSE 1 END AS Debtor,
			ISNULL(dd.AccountingDocDetail_CreditorAmount, 0) * CASE WHEN dd.AccountingDocDetail_CurrencyID > 1 THEN ISNULL(dd.AccountingDocDetail_CurrencyPrice, 1) ELSE 1 END AS Creditor
		FROM dbo.AccountingDocDetail dd
		INNER JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = dd.AccountingDocDetail_AccDocumentID
		WHERE ISNULL(d.AccountingDocument_Recycle, 0) = 0 AND dd.AccountingDocDetail_Coding IS NOT NULL
			AND (@myFromDate IS NULL OR CAST(d.AccountingDocument_DateDoc AS DATE) >= @myFromDate)
			AND (@myToDate IS NULL OR CAST(d.AccountingDocument_DateDoc AS DATE) <= @myToDate)
			AND (@myFromNumber IS NULL OR d.AccountingDocument_Number >= @myFromNumber)
			AND (@myToNumber IS NULL OR d.AccountingDocument_Number <= @myToNumber)
	)
	INSERT INTO @Result ([AccountingDocument_DateDoc], [Coding_Coding], [Coding_Title], [CreditorAmount], [DebtorAmount])
	SELECT l.DayDoc, l.Code, c.Coding_Title, SUM(l.Creditor), SUM(l.Debtor)
	FROM lines l
	LEFT JOIN dbo.Coding c ON c.Coding_Coding = l.Code AND ISNULL(c.Coding_Recycle, 0) = 0
	GROUP BY l.DayDoc, l.Code, c.Coding_Title;
	SELECT [AccountingDocument_DateDoc], [Coding_Coding], [Coding_Title], [CreditorAmount], [DebtorAmount] FROM @Result ORDER BY [AccountingDocument_DateDoc], [Coding_Coding];
END
GO

-- The live cheque operations the cheque journal filters (owner, receiving person or bank, dates,
-- serial, times, operation refer, document type), each with its cheque's amount as debtor
-- (received 20, own passed 24, own returned 27) or creditor (21, 22, 23, 25, 26), numbered by
-- operation date.
CREATE OR ALTER FUNCTION dbo.JournalCheckRows(@myCheckOwner INT, @myCheckRecivePerson INT, @myCheckReciveBank INT, @myFromDate DATE, @myToDate DATE,
	@myCheckSerial NVARCHAR(MAX), @myFromtime TIME, @myToTime TIME, @myReferID INT, @myDocumentTypeID INT)
RETURNS TABLE
AS
RETURN
	SELECT cp.CheckPerformance_ID, cp.CheckPerformance_ReferID, cp.CheckPerformance_PerformanceDate, cp.CheckPerformance_CustomerID, cp.CheckPerformance_BankID,
		c.Check_CustomerID, c.Check_SerialID, c.Check_Description, d.AccountingDocument_Number, d.AccountingDocument_IDCode, d.AccountingDocument_DocumentType,
		CASE WHEN cp.CheckPerformance_ReferID IN (20, 24, 27) THEN c.Check_Amount ELSE 0 END AS Debtor,
		CASE WHEN cp.CheckPerformance_ReferID IN (20, 24, 27) THEN 0 ELSE c.Check_Amount END AS Creditor,
		ROW_NUMBER() OVER (ORDER BY cp.CheckPerformance_PerformanceDate, cp.CheckPerformance_ID) AS RowNum
	FROM dbo.CheckPerformance cp
	INNER JOIN dbo.[Check] c ON c.Check_ID = cp.CheckPerformance_CheckID
	LEFT JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = cp.CheckPerformance_AccountingDocID
	WHERE ISNULL(cp.CheckPerformance_Recycle, 0) = 0 AND ISNULL(c.Check_Recycle, 0) = 0
		AND (@myCheckOwner IS NULL OR c.Check_CustomerID = @myCheckOwner)
		AND (@myCheckRecivePerson IS NULL OR cp.CheckPerformance_CustomerID = @myCheckRecivePerson)
		AND (@myCheckReciveBank IS NULL OR cp.CheckPerformance_BankID = @myCheckReciveBank)
		AND (@myFromDate IS NULL OR CAST(cp.CheckPerformance_PerformanceDate AS DATE) >= @myFromDate)
		AND (@myToDate IS NULL OR CAST(cp.CheckPerformance_PerformanceDate AS DATE) <= @myToDate)
		AND (ISNULL(@myCheckSerial, '') = '' OR c.Check_SerialID LIKE '%' + @myCheckSerial + '%')
		AND (@myFromtime IS NULL OR CAST(cp.CheckPerformance_DateSet AS TIME) >= @myFromtime)
		AND (@myToTime IS NULL OR CAST(cp.CheckPerformance_DateSet AS TIME) <= @myToTime)
		AND (@myReferID IS NULL OR cp.CheckPerformance_ReferID = @myReferID)
		AND (@myDocumentTypeID IS NULL OR d.AccountingDocument_DocumentType = @myDocumentTypeID);
GO

-- One page of dbo.JournalCheckRows with the owner, the receiving person or bank and the
-- document type.
CREATE OR ALTER PROCEDURE dbo.sp_JournalCheck
	@myUSID INT,
	@myCheckOwner INT,
	@myCheckRecivePerson INT,
	@myCheckReciveBank INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myCheckSerial NVARCHAR(MAX),
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT,
	@myDocumentTypeID INT,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[CheckOwner] NVARCHAR(MAX) NULL,
		[DocumentType_Title] NVARCHAR(MAX) NULL,
		[AccountingDocument_Number] DECIMAL(18,2) NULL,
		[Check_SerialID] NVARCHAR(MAX) NULL,
		[CheckRecive] NVARCHAR(MAX) NULL,
		[CheckPerformance_ReferID] INT NULL,
		[RowNum] BIGINT NULL,
		[AccountingDocument_IDCode] MONEY NULL,
		[Desctiption] NVARCHAR(MAX) NULL,
		[CheckPerformance_PerformanceDate] DATETIME NULL,
		[Creditor] DECIMAL(18,2) NULL,
		[Debtor] DECIMAL(18,2) NULL
	);
	INSERT INTO @Result ([CheckOwner], [DocumentType_Title], [AccountingDocument_Number], [Check_SerialID], [CheckRecive], [CheckPerformance_ReferID], [RowNum], [AccountingDocument_IDCode], [Desctiption], [CheckPerformance_PerformanceDate], [Creditor], [Debtor])
	SELECT LTRIM(ISNULL(o.Customer_Name, '') + ' ' + ISNULL(o.Customer_family, '')), dt.DocumentType_Title, j.AccountingDocument_Number, j.Check_SerialID,
		ISNULL(LTRIM(r.Customer_Name + ' ' + ISNULL(r.Customer_family, '')), bk.Bank_Name), j.CheckPerformance_ReferID, j.RowNum, j.AccountingDocument_IDCode,
		j.Check_Description, j.CheckPerformance_PerformanceDate, j.Creditor, j.Debtor
	FROM dbo.JournalCheckRows(@myCheckOwner, @myCheckRecivePerson, @myCheckReciveBank, @myFromDate, @myToDate, @myCheckSerial, @myFromtime, @myToTime,
		@myReferID, @myDocumentTypeID) j
	LEFT JOIN dbo.Customer o ON o.Customer_ID = j.Check_CustomerID
	LEFT JOIN dbo.Customer r ON r.Customer_ID = j.CheckPerformance_CustomerID
	LEFT JOIN dbo.Bank bk ON bk.Bank_ID = j.CheckPerformance_BankID
	LEFT JOIN dbo.DocumentType dt ON dt.DocumentType_ID = j.AccountingDocument_DocumentType
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR j.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [CheckOwner], [DocumentType_Title], [AccountingDocument_Number], [Check_SerialID], [CheckRecive], [CheckPerformance_ReferID], [RowNum], [AccountingDocument_IDCode], [Desctiption], [CheckPerformance_PerformanceDate], [Creditor], [Debtor] FROM @Result ORDER BY [RowNum];
END
GO

-- Sums and count of sp_JournalCheck's rows over every page.
CREATE OR ALTER PROCEDURE dbo.sp_JournalCheckRowCount
	@myUSID INT,
	@myCheckOwner INT,
	@myCheckRecivePerson INT,
	@myCheckReciveBank INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myCheckSerial NVARCHAR(MAX),
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT,
	@myDocumentTypeID INT,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[SumDebtorAmountAll] MONEY NULL,
		[SumCreditorAmountAll] MONEY NULL,
		[CountAllRow] INT NULL
	);
	INSERT INTO @Result ([SumDebtorAmountAll], [SumCreditorAmountAll], [CountAllRow])
	SELECT ISNULL(SUM(j.Debtor), 0), ISNULL(SUM(j.Creditor), 0), COUNT(*)
	FROM dbo.JournalCheckRows(@myCheckOwner, @myCheckRecivePerson, @myCheckReciveBank, @myFromDate, @myToDate, @myCheckSerial, @myFromtime, @myToTime,
		@myReferID, @myDocumentTypeID) j;
	SELECT [SumDebtorAmountAll], [SumCreditorAmountAll], [CountAllRow] FROM @Result;
END
GO

-- A cheque's live operations in date order: the user who recorded each (name and user name),
-- the cheque's description and the operation's accounting document.
CREATE OR ALTER PROCEDURE dbo.sp_JournalChequeOperation
	@myUSID INT,
	@myChequeID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[UserNameFamily] NVARCHAR(MAX) NULL,
		[Users_UserName] NVARCHAR(MAX) NULL,
		[Desctiption] NVARCHAR(MAX) NULL,
		[CheckPerformance_PerformanceDate] DATETIME NULL,
		[AccountingDocument_Number] DECIMAL(18,2) NULL,
		[AccountingDocument_IDCode] MONEY NULL
	);
	INSERT INTO @Result ([UserNameFamily], [Users_UserName], [Desctiption], [CheckPerformance_PerformanceDate], [AccountingDocument_Number], [AccountingDocument_IDCode])
	SELECT NULLIF(LTRIM(ISNULL(us.Users_Name, '') + ' ' + ISNULL(us.Users_Family, '')), ''), us.Users_UserName, c.Check_Description,
		cp.CheckPerformance_PerformanceDate, d.AccountingDocument_Number, d.AccountingDocument_IDCode
	FROM dbo.CheckPerformance cp
	INNER JOIN dbo.[Check] c ON c.Check_ID = cp.CheckPerformance_CheckID
	LEFT JOIN dbo.[User] us ON us.Users_ID = cp.CheckPerformance_USID
	LEFT JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = cp.CheckPerformance_AccountingDocID
	WHERE cp.CheckPerformance_CheckID = @myChequeID AND ISNULL(cp.CheckPerformance_Recycle, 0) = 0;
	SELECT [UserNameFamily], [Users_UserName], [Desctiption], [CheckPerformance_PerformanceDate], [AccountingDocument_Number], [AccountingDocument_IDCode] FROM @Result ORDER BY [CheckPerformance_PerformanceDate];
END
GO

-- The lines of the live journal (daftar) documents between dates and times, of one number
-- and/or account (with its sub-accounts) when given: a document's debtor lines before its
-- creditor lines, documents by date (@myOrderType 2: by number).
CREATE OR ALTER FUNCTION dbo.JournalDocumentShowRows(@myOrderType INT, @myFromDate DATE, @myToDate DATE, @myNumber DECIMAL(18,0), @myFromtime TIME, @myToTime TIME,
	@myCoding BIGINT)
RETURNS TABLE
AS
RETURN
	SELECT j.Journal_Description, j.Journal_IDCode, j.Journal_DateDoc, jd.JournalDocDetail_Coding, jd.JournalDocDetail_CreditorAmount, jd.JournalDocDetail_DebtorAmount,
		ROW_NUMBER() OVER (ORDER BY CASE WHEN @myOrderType = 2 THEN j.Journal_IDCode END, j.Journal_DateDoc, j.Journal_IDCode, j.Journal_ID,
			CASE WHEN ISNULL(jd.JournalDocDetail_DebtorAmount, 0) > 0 THEN 0 ELSE 1 END, jd.JournalDocDetail_Coding, jd.JournalDocDetail_ID) AS RowNum
	FROM dbo.JournalDocument j
	INNER JOIN dbo.JournalDocDetail jd ON jd.JournalDocDetail_JournalID = j.Journal_ID
	WHERE ISNULL(j.Journal_Recycle, 0) = 0
		AND (@myFromDate IS NULL OR j.Journal_DateDoc >= @myFromDate)
		AND (@myToDate IS NULL OR j.Journal_DateDoc <= @myToDate)
		AND (@myNumber IS NULL OR j.Journal_IDCode = @myNumber)
		AND (@myFromtime IS NULL OR CAST(j.Journal_DateSet AS TIME) >= @myFromtime)
		AND (@myToTime IS NULL OR CAST(j.Journal_DateSet AS TIME) <= @myToTime)
		AND (@myCoding IS NULL OR CAST(jd.JournalDocDetail_Coding AS VARCHAR(20)) LIKE CAST(@myCoding AS VARCHAR(20)) + '%');
GO

-- One page of dbo.JournalDocumentShowRows with the account titles.
CREATE OR ALTER PROCEDURE dbo.sp_JournalDocumentShow
	@myUSID INT,
	@myOrderType INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myNumber DECIMAL(18,0),
	@myFromtime TIME,
	@myToTime TIME,
	@myStartRow INT,
	@myPageSize INT,
	@myCoding BIGINT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Journal_Description] NVARCHAR(MAX) NULL,
		[Journal_IDCode] MONEY NULL,
		[Journal_DateDoc] DATE NULL,
		[Coding_Title] NVARCHAR(MAX) NULL,
		[JournalDocDetail_CreditorAmount] MONEY NULL,
		[JournalDocDetail_DebtorAmount] MONEY NULL
	);
	INSERT INTO @Result ([Journal_Description], [Journal_IDCode], [Journal_DateDoc], [Coding_Title], [JournalDocDetail_CreditorAmount], [JournalDocDetail_DebtorAmount])
	SELECT j.Journal_Description, j.Journal_IDCode, j.Journal_DateDoc, c.Coding_Title, j.JournalDocDetail_CreditorAmount, j.JournalDocDetail_DebtorAmount
	FROM dbo.JournalDocumentShowRows(@myOrderType, @myFromDate, @myToDate, @myNumber, @myFromtime, @myToTime, @myCoding) j
	LEFT JOIN dbo.Coding c ON c.Coding_Coding = j.JournalDocDetail_Coding AND ISNULL(c.Coding_Recycle, 0) = 0
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR j.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [Journal_Description], [Journal_IDCode], [Journal_DateDoc], [Coding_Title], [JournalDocDetail_CreditorAmount], [JournalDocDetail_DebtorAmount] FROM @Result
	ORDER BY CASE WHEN @myOrderType = 2 THEN [Journal_IDCode] END, [Journal_DateDoc], [Journal_IDCode],
		CASE WHEN ISNULL([JournalDocDetail_DebtorAmount], 0) > 0 THEN 0 ELSE 1 END;
END
GO

-- Sums and count of sp_JournalDocumentShow's lines over every page.
CREATE OR ALTER PROCEDURE dbo.sp_JournalDocumentShowRowCount
	@myUSID INT,
	@myOrderType INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myNumber DECIMAL(18,0),
	@myFromtime TIME,
	@myToTime TIME,
	@myCoding BIGINT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[SumCreaditorAmount] INT NULL,
		[SumDebtoreAmount] INT NULL,
		[AllRowCount] INT NULL
	);
	INSERT INTO @Result ([SumCreaditorAmount], [SumDebtoreAmount], [AllRowCount])
	SELECT CAST(ISNULL(SUM(j.JournalDocDetail_CreditorAmount), 0) AS INT), CAST(ISNULL(SUM(j.JournalDocDetail_DebtorAmount), 0) AS INT), COUNT(*)
	FROM dbo.JournalDocumentShowRows(@myOrderType, @myFromDate, @myToDate, @myNumber, @myFromtime, @myToTime, @myCoding) j;
	SELECT [SumCreaditorAmount], [SumDebtoreAmount], [AllRowCount] FROM @Result;
END
GO

-- One accounting document (by number) summed on the accounts of the level
-- @myTajmieHeaderLength (its lines' code prefixes), in base currency, with their titles.
CREATE OR ALTER PROCEDURE dbo.sp_KolAccountingDocumentDetailSummery
	@myUSID INT,
	@myDocumentNumber DECIMAL(18,0),
	@myTajmieHeaderLength INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Number] DECIMAL(18,2) NULL,
		[kol] NVARCHAR(MAX) NULL,
		[Coding_Coding] BIGINT NULL,
		[DebtorAmount] MONEY NULL,
		[CreditorAmount] MONEY NULL,
		[AccountingDocument_ReferID] INT NULL,
		[AccountingDocument_ID] INT NULL,
		[AccountingDocument_Description] NVARCHAR(MAX) NULL,
		[AccountingDocument_DateDoc] DATETIME NULL
	);
	WITH lines AS (
		SELECT d.AccountingDocument_ID, d.AccountingDocument_Number, d.AccountingDocument_ReferID, d.AccountingDocument_Description, d.AccountingDocument_DateDoc,
			CAST(LEFT(CAST(dd.AccountingDocDetail_Coding AS VARCHAR(20)), @myTajmieHeaderLength) AS BIGINT) AS Code,
			ISNULL(dd.AccountingDocDetail_DebtorAmount, 0) * CASE WHEN dd.AccountingDocDetail_CurrencyID > 1 THEN ISNULL(dd.AccountingDocDetail_CurrencyPrice, 1) ELSE 1 END AS Debtor,
			ISNULL(dd.AccountingDocDetail_CreditorAmount, 0) * CASE WHEN dd.AccountingDocDetail_CurrencyID > 1 THEN ISNULL(dd.AccountingDocDetail_CurrencyPrice, 1) ELSE 1 END AS Creditor
		FROM dbo.AccountingDocDetail dd
		INNER JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = dd.AccountingDocDetail_AccDocumentID
		WHERE ISNULL(d.AccountingDocument_Recycle, 0) = 0 AND d.AccountingDocument_Number = @myDocumentNumber AND dd.AccountingDocDetail_Coding IS NOT NULL
	)
	INSERT INTO @Result ([Number], [kol], [Coding_Coding], [DebtorAmount], [CreditorAmount], [AccountingDocument_ReferID], [AccountingDocument_ID], [AccountingDocument_Description], [AccountingDocument_DateDoc])
	SELECT l.AccountingDocument_Number, c.Coding_Title, l.Code, SUM(l.Debtor), SUM(l.Creditor), l.AccountingDocument_ReferID, l.AccountingDocument_ID,
		l.AccountingDocument_Description, l.AccountingDocument_DateDoc
	FROM lines l
	LEFT JOIN dbo.Coding c ON c.Coding_Coding = l.Code AND ISNULL(c.Coding_Recycle, 0) = 0
	GROUP BY l.AccountingDocument_Number, c.Coding_Title, l.Code, l.AccountingDocument_ReferID, l.AccountingDocument_ID, l.AccountingDocument_Description,
		l.AccountingDocument_DateDoc;
	SELECT [Number], [kol], [Coding_Coding], [DebtorAmount], [CreditorAmount], [AccountingDocument_ReferID], [AccountingDocument_ID], [AccountingDocument_Description], [AccountingDocument_DateDoc] FROM @Result ORDER BY [AccountingDocument_ID], [Coding_Coding];
END
GO

-- The live products under a parent product and in a group (each when given) with their buy fee
-- in the person's latest live buy fee list.
CREATE OR ALTER PROCEDURE dbo.sp_LoadFeeBuy
	@myUSID INT,
	@myParentCode BIGINT,
	@myGroupID INT,
	@myCustomerID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Product_UnitFirst_ID] INT NULL,
		[Product_UnitSecond] INT NULL,
		[Product_UnitThird] INT NULL,
		[Product_ID] INT NULL,
		[ProductFeeBuyDetial_Amount] INT NULL,
		[Product_PrimerySerial] NVARCHAR(MAX) NULL,
		[Product_Name] NVARCHAR(MAX) NULL,
		[Product_Code] INT NULL
	);
	INSERT INTO @Result ([Product_UnitFirst_ID], [Product_UnitSecond], [Product_UnitThird], [Product_ID], [ProductFeeBuyDetial_Amount], [Product_PrimerySerial], [Product_Name], [Product_Code])
	SELECT p.Product_UnitFirst_ID, p.Product_UnitSecond, p.Product_UnitThird, p.Product_ID,
		CAST((SELECT TOP 1 fb.ProductFeeBuyDetial_Amount FROM dbo.ProductFeeBuyDetial fb
			INNER JOIN dbo.ProductFeeBuyHeader h ON h.ProductFeeBuyHeader_ID = fb.ProductFeeBuyDetial_HeaderID
			WHERE fb.ProductFeeBuyDetial_ProductID = p.Product_ID AND ISNULL(h.ProductFeeBuyHeader_Recycle, 0) = 0
				AND (@myCustomerID IS NULL OR h.ProductFeeBuyHeader_CustomerID = @myCustomerID)
			ORDER BY h.ProductFeeBuyHeader_StartDate DESC, h.ProductFeeBuyHeader_ID DESC) AS INT),
		p.Product_PrimerySerial, p.Product_Name, CAST(p.Product_Code AS INT)
	FROM dbo.Product p
	WHERE ISNULL(p.Product_Recycle, 0) = 0
		AND (@myParentCode IS NULL OR p.Product_ParentCode = @myParentCode)
		AND (@myGroupID IS NULL OR p.Product_GroupID = @myGroupID);
	SELECT [Product_UnitFirst_ID], [Product_UnitSecond], [Product_UnitThird], [Product_ID], [ProductFeeBuyDetial_Amount], [Product_PrimerySerial], [Product_Name], [Product_Code] FROM @Result ORDER BY [Product_Code];
END
GO

-- The numerators (serial labels) and their prints the numerator report filters (creating and
-- printing user, product, creation and print day, number), a row a print (a numerator never
-- printed once), numbered newest first.
CREATE OR ALTER FUNCTION dbo.PrintNumeratorRows(@myUserCreate INT, @myUserPrint INT, @myProductID INT, @myDateCreate DATE, @myDatePrint DATE, @myNumerator BIGINT)
RETURNS TABLE
AS
RETURN
	SELECT n.Numerator_ID, n.Numerator_Numerator, n.Numerator_USID, n.Numerator_CeateDate, n.Numerator_ProductID, np.NumeratorPrint_PrintDate, np.NumeratorPrint_USID,
		ROW_NUMBER() OVER (ORDER BY n.Numerator_CeateDate DESC, n.Numerator_ID DESC, np.NumeratorPrint_PrintDate DESC) AS RowNum
	FROM dbo.Numerator n
	LEFT JOIN dbo.NumeratorPrint np ON np.NumeratorPrint_NumeratorID = n.Numerator_ID
	WHERE (@myUserCreate IS NULL OR n.Numerator_USID = @myUserCreate)
		AND (@myUserPrint IS NULL OR np.NumeratorPrint_USID = @myUserPrint)
		AND (@myProductID IS NULL OR n.Numerator_ProductID = @myProductID)
		AND (@myDateCreate IS NULL OR CAST(n.Numerator_CeateDate AS DATE) = @myDateCreate)
		AND (@myDatePrint IS NULL OR CAST(np.NumeratorPrint_PrintDate AS DATE) = @myDatePrint)
		AND (@myNumerator IS NULL OR n.Numerator_Numerator = @myNumerator);
GO

-- The live products (under a parent product and in a group when given) with their stock in
-- every store up to @mydatetime and its shortfall from the minimum (Kasri1) and maximum
-- (Kasri2) order points: with @myMinOrMaxOrder 0 those at or under the minimum, with 1 those
-- under the maximum (products without that point are kept for the caller's choice).
CREATE OR ALTER PROCEDURE dbo.sp_MinMaxOrderProductSefaresh
	@mydatetime DATETIME,
	@myMinOrMaxOrder BIT,
	@myParentCode BIGINT,
	@myGroupId INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Product_ID] INT NOT NULL,
		[Product_Code] BIGINT NULL,
		[Product_Name] NVARCHAR(MAX) NULL,
		[ProductGroup_Group] NVARCHAR(MAX) NULL,
		[GroupHeaderName] NVARCHAR(MAX) NULL,
		[Product_MinOrderPoint] FLOAT NULL,
		[Product_MaxOrderPoint] FLOAT NULL,
		[SumProduct_Count] DECIMAL(18,2) NULL,
		[Kasri1] FLOAT NULL,
		[Kasri2] FLOAT NULL,
		[CountKol] DECIMAL(18,2) NULL,
		[Product_AvgFeeBuy] DECIMAL(18,2) NULL,
		[Product_LastFeeBuy] DECIMAL(18,2) NULL
	);
	WITH st AS (
		SELECT m.FactorDetail_ProductID, SUM(m.Qty) AS Stock
		FROM dbo.StockMoves() m
		WHERE @mydatetime IS NULL OR m.Factor_FactorDate <= @mydatetime
		GROUP BY m.FactorDetail_ProductID
	)
	INSERT INTO @Result ([Product_ID], [Product_Code], [Product_Name], [ProductGroup_Group], [GroupHeaderName], [Product_MinOrderPoint], [Product_MaxOrderPoint], [SumProduct_Count], [Kasri1], [Kasri2], [CountKol], [Product_AvgFeeBuy], [Product_LastFeeBuy])
	SELECT p.Product_ID, p.Product_Code, p.Product_Name, g.ProductGroup_Group, hp.Product_Name, p.Product_MinOrderPoint, p.Product_MaxOrderPoint,
		ISNULL(st.Stock, 0), p.Product_MinOrderPoint - ISNULL(st.Stock, 0), p.Product_MaxOrderPoint - ISNULL(st.Stock, 0), ISNULL(st.Stock, 0),
		p.Product_AvgFeeBuy, p.Product_LastFeeBuy
	FROM dbo.Product p
	LEFT JOIN st ON st.FactorDetail_ProductID = p.Product_ID
	LEFT JOIN dbo.Product hp ON hp.Product_Code = p.Product_ParentCode AND ISNULL(hp.Product_Recycle, 0) = 0
	LEFT JOIN dbo.ProductGroup g ON g.ProductGroup_ID = p.Product_GroupID
	WHERE ISNULL(p.Product_Recycle, 0) = 0
		AND (@myParentCode IS NULL OR p.Product_ParentCode = @myParentCode)
		AND (@myGroupId IS NULL OR p.Product_GroupID = @myGroupId)
		AND ((ISNULL(@myMinOrMaxOrder, 0) = 0 AND (p.Product_MinOrderPoint IS NULL OR ISNULL(st.Stock, 0) <= p.Product_MinOrderPoint))
			OR (@myMinOrMaxOrder = 1 AND (p.Product_MaxOrderPoint IS NULL OR ISNULL(st.Stock, 0) < p.Product_MaxOrderPoint)));
	SELECT [Product_ID], [Product_Code], [Product_Name], [ProductGroup_Group], [GroupHeaderName], [Product_MinOrderPoint], [Product_MaxOrderPoint], [SumProduct_Count], [Kasri1], [Kasri2], [CountKol], [Product_AvgFeeBuy], [Product_LastFeeBuy] FROM @Result ORDER BY [Product_Code];
END
GO

-- The live accounting documents a journal (daftar) document took in (Referjournal), with refer
-- and document type titles, by date and number.
CREATE OR ALTER PROCEDURE dbo.sp_PermenantJournalDocument
	@myUSID INT,
	@myJournalID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Refer_Name] NVARCHAR(MAX) NULL,
		[AccountingDocument_ReferID] INT NULL,
		[DocumentType_Title] NVARCHAR(MAX) NULL,
		[RowNum] BIGINT NULL,
		[AccountingDocument_ID] INT NULL,
		[AccountingDocument_Description] NVARCHAR(MAX) NULL,
		[AccountingDocument_DateDoc] DATETIME NULL,
		[AccountingDocument_IDCode] MONEY NULL,
		[AccountingDocument_DateSet] DATETIME NULL
	);
	INSERT INTO @Result ([Refer_Name], [AccountingDocument_ReferID], [DocumentType_Title], [RowNum], [AccountingDocument_ID], [AccountingDocument_Description], [AccountingDocument_DateDoc], [AccountingDocument_IDCode], [AccountingDocument_DateSet])
	SELECT r.Refer_Name, d.AccountingDocument_ReferID, dt.DocumentType_Title,
		ROW_NUMBER() OVER (ORDER BY d.AccountingDocument_DateDoc, d.AccountingDocument_Number, d.AccountingDocument_ID),
		d.AccountingDocument_ID, d.AccountingDocument_Description, d.AccountingDocument_DateDoc, d.AccountingDocument_IDCode, d.AccountingDocument_DateSet
	FROM dbo.AccountingDocument d
	LEFT JOIN dbo.Refer r ON r.Refer_ID = d.AccountingDocument_ReferID
	LEFT JOIN dbo.DocumentType dt ON dt.DocumentType_ID = d.AccountingDocument_DocumentType
	WHERE ISNULL(d.AccountingDocument_Recycle, 0) = 0 AND d.AccountingDocument_Referjournal = @myJournalID;
	SELECT [Refer_Name], [AccountingDocument_ReferID], [DocumentType_Title], [RowNum], [AccountingDocument_ID], [AccountingDocument_Description], [AccountingDocument_DateDoc], [AccountingDocument_IDCode], [AccountingDocument_DateSet] FROM @Result ORDER BY [RowNum];
END
GO

-- Every live store's stock of each live product (StoreProduct), with fees, by store and code.
CREATE OR ALTER PROCEDURE dbo.sp_PrintAllStorage
	@myUSID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Storage_ID] INT NULL,
		[Product_PrimeryFiSale] MONEY NULL,
		[LastFee] INT NULL,
		[Product_AvgFeeBuy] INT NULL,
		[Product_ID] INT NULL,
		[StoreProduct_Count] INT NULL,
		[Product_PrimerySerial] NVARCHAR(MAX) NULL,
		[Product_Name] NVARCHAR(MAX) NULL,
		[Product_Code] INT NULL,
		[radif] BIGINT NULL,
		[Storage_Name] NVARCHAR(MAX) NULL
	);
	INSERT INTO @Result ([Storage_ID], [Product_PrimeryFiSale], [LastFee], [Product_AvgFeeBuy], [Product_ID], [StoreProduct_Count], [Product_PrimerySerial], [Product_Name], [Product_Code], [radif], [Storage_Name])
	SELECT s.Storage_ID, p.Product_PrimeryFiSale, CAST(p.Product_LastFeeBuy AS INT), CAST(p.Product_AvgFeeBuy AS INT), p.Product_ID,
		CAST(sp.StoreProduct_Count AS INT), p.Product_PrimerySerial, p.Product_Name, CAST(p.Product_Code AS INT),
		ROW_NUMBER() OVER (ORDER BY s.Storage_ID, p.Product_Code, p.Product_ID), s.Storage_Name
	FROM dbo.StoreProduct sp
	INNER JOIN dbo.Storage s ON s.Storage_ID = sp.StoreProduct_StorageID AND ISNULL(s.Storage_Receyle, 0) = 0
	INNER JOIN dbo.Product p ON p.Product_ID = sp.StoreProduct_ProductID AND ISNULL(p.Product_Recycle, 0) = 0;
	SELECT [Storage_ID], [Product_PrimeryFiSale], [LastFee], [Product_AvgFeeBuy], [Product_ID], [StoreProduct_Count], [Product_PrimerySerial], [Product_Name], [Product_Code], [radif], [Storage_Name] FROM @Result ORDER BY [radif];
END
GO

-- One page of dbo.PrintNumeratorRows with the users' and product's names.
CREATE OR ALTER PROCEDURE dbo.sp_PrintNumerator
	@myUSID INT,
	@myUserCreate INT,
	@myUserPrint INT,
	@myProductID INT,
	@myDateCreate DATE,
	@myDatePrint DATE,
	@myNumerator BIGINT,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[NumeratorPrint_PrintDate] DATETIME NULL,
		[usernameprint] NVARCHAR(MAX) NULL,
		[usernamecreate] NVARCHAR(MAX) NULL,
		[Numerator_USID] INT NULL,
		[Numerator_Numerator] BIGINT NOT NULL,
		[Numerator_CeateDate] DATETIME NULL,
		[Numerator_ID] INT NOT NULL,
		[Numerator_ProductID] INT NOT NULL,
		[ProductName] NVARCHAR(MAX) NULL
	);
	INSERT INTO @Result ([NumeratorPrint_PrintDate], [usernameprint], [usernamecreate], [Numerator_USID], [Numerator_Numerator], [Numerator_CeateDate], [Numerator_ID], [Numerator_ProductID], [ProductName])
	SELECT n.NumeratorPrint_PrintDate, up.Users_UserName, uc.Users_UserName, n.Numerator_USID, n.Numerator_Numerator, n.Numerator_CeateDate, n.Numerator_ID,
		ISNULL(n.Numerator_ProductID, 0), p.Product_Name
	FROM dbo.PrintNumeratorRows(@myUserCreate, @myUserPrint, @myProductID, @myDateCreate, @myDatePrint, @myNumerator) n
	LEFT JOIN dbo.[User] uc ON uc.Users_ID = n.Numerator_USID
	LEFT JOIN dbo.[User] up ON up.Users_ID = n.NumeratorPrint_USID
	LEFT JOIN dbo.Product p ON p.Product_ID = n.Numerator_ProductID
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR n.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [NumeratorPrint_PrintDate], [usernameprint], [usernamecreate], [Numerator_USID], [Numerator_Numerator], [Numerator_CeateDate], [Numerator_ID], [Numerator_ProductID], [ProductName] FROM @Result ORDER BY [Numerator_CeateDate] DESC, [Numerator_ID] DESC;
END
GO

-- The product lines (consumed 1, produced 3) of the live production documents the production
-- report filters (user, dates, store, product, debtor/creditor side, save days), numbered by
-- document date.
CREATE OR ALTER FUNCTION dbo.ProduceDocRows(@myUsers INT, @myFromDate DATE, @myToDate DATE, @myStoreID INT, @myProductID INT, @myReferID INT,
	@myDateSetFrom DATE, @myDateSetTo DATE)
RETURNS TABLE
AS
RETURN
	SELECT h.ProduceDocHeader_ID, h.ProduceDocHeader_CodeDocManually, h.ProduceDocHeader_Date, d.ProduceDocDetail_ID, d.ProduceDocDetail_Amount, d.ProduceDocDetail_Fee,
		d.ProduceDocDetail_USID, d.ProduceDocDetail_DateSet, d.ProduceDocDetail_StoreId, d.ProduceDocDetail_ProductOrCustomerID, d.ProduceDocDetail_QTY,
		ROW_NUMBER() OVER (ORDER BY h.ProduceDocHeader_Date, h.ProduceDocHeader_ID, d.ProduceDocDetail_ID) AS RowNum
	FROM dbo.ProduceDocHeader h
	INNER JOIN dbo.ProduceDocDetail d ON d.ProduceDocDetail_DocHeaderId = h.ProduceDocHeader_ID
	WHERE ISNULL(h.ProduceDocHeader_Recycle, 0) = 0 AND ISNULL(d.ProduceDocDetail_Recycle, 0) = 0 AND d.ProduceDocDetail_TypeContent IN (1, 3)
		AND (@myUsers IS NULL OR h.ProduceDocHeader_USID = @myUsers)
		AND (@myFromDate IS NULL OR CAST(h.ProduceDocHeader_Date AS DATE) >= @myFromDate)
		AND (@myToDate IS NULL OR CAST(h.ProduceDocHeader_Date AS DATE) <= @myToDate)
		AND (@myStoreID IS NULL OR d.ProduceDocDetail_StoreId = @myStoreID)
		AND (@myProductID IS NULL OR d.ProduceDocDetail_ProductOrCustomerID = @myProductID)
		AND (@myReferID IS NULL OR d.ProduceDocDetail_TypeBedBes = @myReferID)
		AND (@myDateSetFrom IS NULL OR CAST(d.ProduceDocDetail_DateSet AS DATE) >= @myDateSetFrom)
		AND (@myDateSetTo IS NULL OR CAST(d.ProduceDocDetail_DateSet AS DATE) <= @myDateSetTo);
GO

-- One page of dbo.ProduceDocRows with user, store and product; @TotalCount returns how many
-- lines match.
CREATE OR ALTER PROCEDURE dbo.sp_ProduceAndConsumeProduct
	@myUSID INT,
	@myUsers INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myStoreID INT,
	@myProductID INT,
	@myReferID INT,
	@myDateSetFrom DATE,
	@myDateSetTo DATE,
	@myStartRow INT,
	@myPageSize INT,
	@TotalCount INT OUTPUT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[ProduceDocHeader_ID] DECIMAL(18,2) NULL,
		[ProduceDocDetail_Amount] MONEY NULL,
		[FeeAmount] DECIMAL(18,2) NULL,
		[Users_UserName] NVARCHAR(MAX) NULL,
		[ProduceDocDetail_DateSet] DATETIME NULL,
		[ProduceDocHeader_CodeDocManually] DECIMAL(18,0) NULL,
		[ProduceDocHeader_Date] DATETIME NULL,
		[Storage_Name] NVARCHAR(MAX) NULL,
		[Product_Name] NVARCHAR(MAX) NULL,
		[ProduceDocDetail_QTY] DECIMAL(18,3) NULL,
		[Product_Code] INT NULL,
		[RowNum] BIGINT NULL
	);
	SELECT @TotalCount = COUNT(*) FROM dbo.ProduceDocRows(@myUsers, @myFromDate, @myToDate, @myStoreID, @myProductID, @myReferID, @myDateSetFrom, @myDateSetTo) r;
	INSERT INTO @Result ([ProduceDocHeader_ID], [ProduceDocDetail_Amount], [FeeAmount], [Users_UserName], [ProduceDocDetail_DateSet], [ProduceDocHeader_CodeDocManually], [ProduceDocHeader_Date], [Storage_Name], [Product_Name], [ProduceDocDetail_QTY], [Product_Code], [RowNum])
	SELECT r.ProduceDocHeader_ID, r.ProduceDocDetail_Amount, r.ProduceDocDetail_Fee, us.Users_UserName, r.ProduceDocDetail_DateSet, r.ProduceDocHeader_CodeDocManually,
		r.ProduceDocHeader_Date, s.Storage_Name, p.Product_Name, r.ProduceDocDetail_QTY, CAST(p.Product_Code AS INT), r.RowNum
	FROM dbo.ProduceDocRows(@myUsers, @myFromDate, @myToDate, @myStoreID, @myProductID, @myReferID, @myDateSetFrom, @myDateSetTo) r
	LEFT JOIN dbo.[User] us ON us.Users_ID = r.ProduceDocDetail_USID
	LEFT JOIN dbo.Storage s ON s.Storage_ID = r.ProduceDocDetail_StoreId
	LEFT JOIN dbo.Product p ON p.Product_ID = r.ProduceDocDetail_ProductOrCustomerID
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR r.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [ProduceDocHeader_ID], [ProduceDocDetail_Amount], [FeeAmount], [Users_UserName], [ProduceDocDetail_DateSet], [ProduceDocHeader_CodeDocManually], [ProduceDocHeader_Date], [Storage_Name], [Product_Name], [ProduceDocDetail_QTY], [Product_Code], [RowNum] FROM @Result ORDER BY [RowNum];
END
GO

-- dbo.ProduceDocRows summed a product; @TotalCount returns how many products.
CREATE OR ALTER PROCEDURE dbo.sp_ProduceAndConsumeProductTajmiee
	@myUSID INT,
	@myUsers INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myStoreID INT,
	@myProductID INT,
	@myReferID INT,
	@TotalCount INT OUTPUT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Product_Name] NVARCHAR(MAX) NULL,
		[SumTajmieQty] DECIMAL(18,2) NULL,
		[Product_Code] INT NULL
	);
	INSERT INTO @Result ([Product_Name], [SumTajmieQty], [Product_Code])
	SELECT p.Product_Name, SUM(r.ProduceDocDetail_QTY), CAST(p.Product_Code AS INT)
	FROM dbo.ProduceDocRows(@myUsers, @myFromDate, @myToDate, @myStoreID, @myProductID, @myReferID, NULL, NULL) r
	LEFT JOIN dbo.Product p ON p.Product_ID = r.ProduceDocDetail_ProductOrCustomerID
	GROUP BY r.ProduceDocDetail_ProductOrCustomerID, p.Product_Name, p.Product_Code;
	SELECT @TotalCount = COUNT(*) FROM @Result;
	SELECT [Product_Name], [SumTajmieQty], [Product_Code] FROM @Result;
END
GO

-- For each live formula, its produced product (line type 3) and how many times it can be made
-- from the stock at @mydatetime of its consumed lines (type 1) in their stores.
CREATE OR ALTER PROCEDURE dbo.sp_ProduceCanProduce
	@myUSID INT,
	@mydatetime DATETIME
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Product_Name] NVARCHAR(MAX) NULL,
		[CanProduce] INT NULL,
		[ProduceHeader_Title] NVARCHAR(MAX) NULL,
		[Product_Code] INT NULL,
		[ProduceDetail_ProductOrCustomerID] INT NULL
	);
	WITH st AS (
		SELECT m.FactorDetail_ProductID, m.StoreID, SUM(m.Qty) AS Stock
		FROM dbo.StockMoves() m
		WHERE @mydatetime IS NULL OR m.Factor_FactorDate <= @mydatetime
		GROUP BY m.FactorDetail_ProductID, m.StoreID
	), can AS (
		SELECT d.ProduceDetail_HeaderID, MIN(FLOOR(ISNULL(st.Stock, 0) / NULLIF(d.ProduceDetail_QTY, 0))) AS CanMake
		FROM dbo.ProduceDetail d
		LEFT JOIN st ON st.FactorDetail_ProductID = d.ProduceDetail_ProductOrCustomerID AND st.StoreID = d.ProduceDetail_StoreID
		WHERE ISNULL(d.ProduceDetail_Recycle, 0) = 0 AND d.ProduceDetail_Type = 1
		GROUP BY d.ProduceDetail_HeaderID
	)
	INSERT INTO @Result ([Product_Name], [CanProduce], [ProduceHeader_Title], [Product_Code], [ProduceDetail_ProductOrCustomerID])
	SELECT p.Product_Name, CAST(CASE WHEN c.CanMake < 0 THEN 0 ELSE ISNULL(c.CanMake, 0) END AS INT), h.ProduceHeader_Title, CAST(p.Product_Code AS INT),
		pd.ProduceDetail_ProductOrCustomerID
	FROM dbo.ProduceHeader h
	INNER JOIN dbo.ProduceDetail pd ON pd.ProduceDetail_HeaderID = h.ID AND pd.ProduceDetail_Type = 3 AND ISNULL(pd.ProduceDetail_Recycle, 0) = 0
	LEFT JOIN can c ON c.ProduceDetail_HeaderID = h.ID
	LEFT JOIN dbo.Product p ON p.Product_ID = pd.ProduceDetail_ProductOrCustomerID
	WHERE ISNULL(h.ProduceHeader_Recycle, 0) = 0;
	SELECT [Product_Name], [CanProduce], [ProduceHeader_Title], [Product_Code], [ProduceDetail_ProductOrCustomerID] FROM @Result ORDER BY [ProduceHeader_Title];
END
GO

-- The production journal: the live production documents' lines (products and persons) the
-- production journal filters (user, person line, product line, dates, times, manual numbers),
-- numbered by date.
CREATE OR ALTER FUNCTION dbo.ProduceRoznameRows(@myUsers INT, @myCustomerID INT, @myProductID INT, @myFromDate DATE, @myToDate DATE, @myFromtime TIME,
	@myToTime TIME, @myFromNumber INT, @myToNumber INT)
RETURNS TABLE
AS
RETURN
	SELECT h.ProduceDocHeader_ID, h.ProduceDocHeader_Date, h.ProduceDocHeader_CodeDocManually, h.ProduceDocHeader_DateSet, h.ProduceDocHeader_TotalAmount,
		h.ProduceDocHeader_Recycle, h.ProduceDocHeader_AccountingDocId, d.ProduceDocDetail_DocHeaderId, d.ProduceDocDetail_Amount, d.ProduceDocDetail_Code,
		d.ProduceDocDetail_Date, d.ProduceDocDetail_Description, d.ProduceDocDetail_Fee, d.ProduceDocDetail_ID, d.ProduceDocDetail_ProductOrCustomerID,
		d.ProduceDocDetail_ProductUnit, d.ProduceDocDetail_QTY, d.ProduceDocDetail_StoreId, d.ProduceDocDetail_TypeBedBes, d.ProduceDocDetail_TypeContent,
		d.ProduceDocDetail_USID,
		ROW_NUMBER() OVER (ORDER BY h.ProduceDocHeader_Date, h.ProduceDocHeader_ID, d.ProduceDocDetail_ID) AS RowNum
	FROM dbo.ProduceDocHeader h
	INNER JOIN dbo.ProduceDocDetail d ON d.ProduceDocDetail_DocHeaderId = h.ProduceDocHeader_ID
	WHERE ISNULL(h.ProduceDocHeader_Recycle, 0) = 0 AND ISNULL(d.ProduceDocDetail_Recycle, 0) = 0
		AND (@myUsers IS NULL OR h.ProduceDocHeader_USID = @myUsers)
		AND (@myCustomerID IS NULL OR (d.ProduceDocDetail_TypeContent = 2 AND d.ProduceDocDetail_ProductOrCustomerID = @myCustomerID))
		AND (@myProductID IS NULL OR (d.ProduceDocDetail_TypeContent IN (1, 3) AND d.ProduceDocDetail_ProductOrCustomerID = @myProductID))
		AND (@myFromDate IS NULL OR CAST(h.ProduceDocHeader_Date AS DATE) >= @myFromDate)
		AND (@myToDate IS NULL OR CAST(h.ProduceDocHeader_Date AS DATE) <= @myToDate)
		AND (@myFromtime IS NULL OR CAST(h.ProduceDocHeader_DateSet AS TIME) >= @myFromtime)
		AND (@myToTime IS NULL OR CAST(h.ProduceDocHeader_DateSet AS TIME) <= @myToTime)
		AND (@myFromNumber IS NULL OR h.ProduceDocHeader_CodeDocManually >= @myFromNumber)
		AND (@myToNumber IS NULL OR h.ProduceDocHeader_CodeDocManually <= @myToNumber);
GO

-- One page of the live production documents (user, description, dates, manual numbers, their
-- accounting document's number) with that number; @TotalCount returns how many match.
CREATE OR ALTER PROCEDURE dbo.sp_ProduceDocumentList
	@USID INT,
	@Users INT,
	@Title NVARCHAR(100),
	@FromDate DATE,
	@ToDate DATE,
	@UserID INT,
	@FromNumber DECIMAL(18,0),
	@ToNumber DECIMAL(18,0),
	@IDCode DECIMAL(18,0),
	@StartRow INT,
	@PageSize INT,
	@TotalCount INT OUTPUT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[ProduceDocHeader_ID] INT NULL,
		[AccountingDocument_IDCode] NVARCHAR(MAX) NULL,
		[ProduceDocHeader_AccountingDocId] INT NULL,
		[RowNum] BIGINT NULL,
		[ProduceDocHeader_CodeDocManually] DECIMAL(18,0) NULL,
		[ProduceDocHeader_Description] NVARCHAR(MAX) NULL,
		[ProduceDocHeader_Date] DATETIME NULL
	);
	DECLARE @docs TABLE (ID INT, AccCode MONEY, AccID INT, RowNum BIGINT, CodeDoc DECIMAL(18,0), Descr NVARCHAR(MAX), DocDate DATETIME);
	INSERT INTO @docs (ID, AccCode, AccID, RowNum, CodeDoc, Descr, DocDate)
	SELECT h.ProduceDocHeader_ID, d.AccountingDocument_IDCode, h.ProduceDocHeader_AccountingDocId,
		ROW_NUMBER() OVER (ORDER BY h.ProduceDocHeader_Date DESC, h.ProduceDocHeader_ID DESC), h.ProduceDocHeader_CodeDocManually,
		h.ProduceDocHeader_Description, h.ProduceDocHeader_Date
	FROM dbo.ProduceDocHeader h
	LEFT JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = h.ProduceDocHeader_AccountingDocId
	WHERE ISNULL(h.ProduceDocHeader_Recycle, 0) = 0
		AND (@Users IS NULL OR h.ProduceDocHeader_USID = @Users)
		AND (@UserID IS NULL OR h.ProduceDocHeader_USID = @UserID)
		AND (ISNULL(@Title, '') = '' OR h.ProduceDocHeader_Description LIKE '%' + @Title + '%')
		AND (@FromDate IS NULL OR CAST(h.ProduceDocHeader_Date AS DATE) >= @FromDate)
		AND (@ToDate IS NULL OR CAST(h.ProduceDocHeader_Date AS DATE) <= @ToDate)
		AND (@FromNumber IS NULL OR h.ProduceDocHeader_CodeDocManually >= @FromNumber)
		AND (@ToNumber IS NULL OR h.ProduceDocHeader_CodeDocManually <= @ToNumber)
		AND (@IDCode IS NULL OR d.AccountingDocument_IDCode = @IDCode);
	SELECT @TotalCount = COUNT(*) FROM @docs;
	INSERT INTO @Result ([ProduceDocHeader_ID], [AccountingDocument_IDCode], [ProduceDocHeader_AccountingDocId], [RowNum], [ProduceDocHeader_CodeDocManually], [ProduceDocHeader_Description], [ProduceDocHeader_Date])
	SELECT x.ID, CAST(CAST(x.AccCode AS BIGINT) AS NVARCHAR(40)), x.AccID, x.RowNum, x.CodeDoc, x.Descr, x.DocDate
	FROM @docs x
	WHERE ISNULL(@PageSize, 0) <= 0 OR x.RowNum BETWEEN (ISNULL(@StartRow, 1) - 1) * @PageSize + 1 AND ISNULL(@StartRow, 1) * @PageSize;
	SELECT [ProduceDocHeader_ID], [AccountingDocument_IDCode], [ProduceDocHeader_AccountingDocId], [RowNum], [ProduceDocHeader_CodeDocManually], [ProduceDocHeader_Description], [ProduceDocHeader_Date] FROM @Result ORDER BY [RowNum];
END
GO

-- The live production formulas of a user and kind (TypeMode), whose title holds @myDefination.
CREATE OR ALTER PROCEDURE dbo.sp_ProduceHeaderList
	@myUSID INT,
	@myUsers INT,
	@myTypeMode INT,
	@myDefination NVARCHAR(100)
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[ID] INT NULL,
		[ProduceHeader_isActive] BIT NOT NULL,
		[ProduceHeader_Title] NVARCHAR(MAX) NULL,
		[ProduceHeader_DateSet] DATETIME NULL
	);
	INSERT INTO @Result ([ID], [ProduceHeader_isActive], [ProduceHeader_Title], [ProduceHeader_DateSet])
	SELECT h.ID, ISNULL(h.ProduceHeader_isActive, 1), h.ProduceHeader_Title, h.ProduceHeader_DateSet
	FROM dbo.ProduceHeader h
	WHERE ISNULL(h.ProduceHeader_Recycle, 0) = 0
		AND (@myUsers IS NULL OR h.ProduceHeader_USID = @myUsers)
		AND (@myTypeMode IS NULL OR h.ProduceHeader_TypeMode = @myTypeMode)
		AND (ISNULL(@myDefination, '') = '' OR h.ProduceHeader_Title LIKE '%' + @myDefination + '%');
	SELECT [ID], [ProduceHeader_isActive], [ProduceHeader_Title], [ProduceHeader_DateSet] FROM @Result ORDER BY [ID];
END
GO

-- One page of dbo.ProduceRoznameRows with the product's or person's name and code and the
-- store.
CREATE OR ALTER PROCEDURE dbo.sp_ProduceRozname
	@myUSID INT,
	@myUsers INT,
	@myCustomerID INT,
	@myProductID INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myFromNumber INT,
	@myToNumber INT,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowNum] BIGINT NULL,
		[CustomerProductNameFamily] NVARCHAR(MAX) NULL,
		[CustomerProductCode] BIGINT NULL,
		[ProduceDocHeader_Date] DATETIME NULL,
		[ProduceDocHeader_CodeDocManually] DECIMAL(18,0) NULL,
		[ProduceDocHeader_ID] INT NOT NULL,
		[ProduceDocHeader_DateSet] DATETIME NULL,
		[ProduceDocHeader_TotalAmount] DECIMAL(18,4) NULL,
		[ProduceDocHeader_Recycle] INT NULL,
		[Customer_Remained] MONEY NULL,
		[Customer_ID] INT NULL,
		[ProduceDocDetail_DocHeaderId] INT NULL,
		[ProduceDocDetail_Amount] MONEY NULL,
		[ProduceDocDetail_Code] INT NULL,
		[ProduceDocDetail_Date] DATETIME NULL,
		[ProduceDocDetail_Description] NVARCHAR(MAX) NULL,
		[ProduceDocDetail_Fee] MONEY NULL,
		[ProduceDocDetail_ID] INT NULL,
		[ProduceDocDetail_ProductOrCustomerID] INT NULL,
		[ProduceDocDetail_ProductUnit] INT NULL,
		[ProduceDocDetail_QTY] DECIMAL(18,2) NULL,
		[ProduceDocDetail_StoreId] INT NULL,
		[ProduceDocDetail_TypeBedBes] INT NULL,
		[ProduceDocDetail_TypeContent] INT NULL,
		[ProduceDocDetail_USID] INT NULL,
		[Storage_Name] NVARCHAR(MAX) NULL,
		[ProduceDocHeader_AccountingDocId] INT NULL
	);
	INSERT INTO @Result ([RowNum], [CustomerProductNameFamily], [CustomerProductCode], [ProduceDocHeader_Date], [ProduceDocHeader_CodeDocManually], [ProduceDocHeader_ID], [ProduceDocHeader_DateSet], [ProduceDocHeader_TotalAmount], [ProduceDocHeader_Recycle], [Customer_Remained], [Customer_ID], [ProduceDocDetail_DocHeaderId], [ProduceDocDetail_Amount], [ProduceDocDetail_Code], [ProduceDocDetail_Date], [ProduceDocDetail_Description], [ProduceDocDetail_Fee], [ProduceDocDetail_ID], [ProduceDocDetail_ProductOrCustomerID], [ProduceDocDetail_ProductUnit], [ProduceDocDetail_QTY], [ProduceDocDetail_StoreId], [ProduceDocDetail_TypeBedBes], [ProduceDocDetail_TypeContent], [ProduceDocDetail_USID], [Storage_Name], [ProduceDocHeader_AccountingDocId])
	SELECT r.RowNum, CASE WHEN r.ProduceDocDetail_TypeContent = 2 THEN LTRIM(ISNULL(cu.Customer_Name, '') + ' ' + ISNULL(cu.Customer_family, '')) ELSE p.Product_Name END,
		CASE WHEN r.ProduceDocDetail_TypeContent = 2 THEN cu.Customer_CustomerCode ELSE p.Product_Code END, r.ProduceDocHeader_Date, r.ProduceDocHeader_CodeDocManually,
		r.ProduceDocHeader_ID, r.ProduceDocHeader_DateSet, r.ProduceDocHeader_TotalAmount, CAST(ISNULL(r.ProduceDocHeader_Recycle, 0) AS INT),
		CASE WHEN r.ProduceDocDetail_TypeContent = 2 THEN cu.Customer_Remained END, CASE WHEN r.ProduceDocDetail_TypeContent = 2 THEN cu.Customer_ID END,
		r.ProduceDocDetail_DocHeaderId, r.ProduceDocDetail_Amount, r.ProduceDocDetail_Code, r.ProduceDocDetail_Date, r.ProduceDocDetail_Description,
		r.ProduceDocDetail_Fee, r.ProduceDocDetail_ID, r.ProduceDocDetail_ProductOrCustomerID, r.ProduceDocDetail_ProductUnit, r.ProduceDocDetail_QTY,
		r.ProduceDocDetail_StoreId, r.ProduceDocDetail_TypeBedBes, r.ProduceDocDetail_TypeContent, r.ProduceDocDetail_USID, s.Storage_Name,
		r.ProduceDocHeader_AccountingDocId
	FROM dbo.ProduceRoznameRows(@myUsers, @myCustomerID, @myProductID, @myFromDate, @myToDate, @myFromtime, @myToTime, @myFromNumber, @myToNumber) r
	LEFT JOIN dbo.Customer cu ON cu.Customer_ID = r.ProduceDocDetail_ProductOrCustomerID
	LEFT JOIN dbo.Product p ON p.Product_ID = r.ProduceDocDetail_ProductOrCustomerID
	LEFT JOIN dbo.Storage s ON s.Storage_ID = r.ProduceDocDetail_StoreId
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR r.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [RowNum], [CustomerProductNameFamily], [CustomerProductCode], [ProduceDocHeader_Date], [ProduceDocHeader_CodeDocManually], [ProduceDocHeader_ID], [ProduceDocHeader_DateSet], [ProduceDocHeader_TotalAmount], [ProduceDocHeader_Recycle], [Customer_Remained], [Customer_ID], [ProduceDocDetail_DocHeaderId], [ProduceDocDetail_Amount], [ProduceDocDetail_Code], [ProduceDocDetail_Date], [ProduceDocDetail_Description], [ProduceDocDetail_Fee], [ProduceDocDetail_ID], [ProduceDocDetail_ProductOrCustomerID], [ProduceDocDetail_ProductUnit], [ProduceDocDetail_QTY], [ProduceDocDetail_StoreId], [ProduceDocDetail_TypeBedBes], [ProduceDocDetail_TypeContent], [ProduceDocDetail_USID], [Storage_Name], [ProduceDocHeader_AccountingDocId] FROM @Result ORDER BY [RowNum];
END
GO

-- How many lines sp_ProduceRozname pages through (same filters).
CREATE OR ALTER PROCEDURE dbo.sp_ProduceRoznameRowCount
	@myUSID INT,
	@myUsers INT,
	@myCustomerID INT,
	@myProductID INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myFromNumber INT,
	@myToNumber INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowCountAll] INT NULL
	);
	INSERT INTO @Result ([RowCountAll])
	SELECT COUNT(*) FROM dbo.ProduceRoznameRows(@myUsers, @myCustomerID, @myProductID, @myFromDate, @myToDate, @myFromtime, @myToTime, @myFromNumber, @myToNumber) r;
	SELECT [RowCountAll] FROM @Result;
END
GO

-- One page of the product cardex of the live invoices and slips (dbo.CardexRows) with the
-- line's prices, discounts, taxes, packing, visitors, store, person and currency.
CREATE OR ALTER PROCEDURE dbo.sp_ProductCardex
	@myUSID INT,
	@myUsers INT,
	@myProductId INT,
	@myStorageId INT,
	@myUnitId INT,
	@myShowSubGroup BIT,
	@myDoNotShowRelocationProduct BIT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT,
	@myListOfAttributeID NVARCHAR(100),
	@myCustomerID INT,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Fee_Riali] DECIMAL(18,2) NULL,
		[ProductGroup] NVARCHAR(MAX) NULL,
		[Product_Name] NVARCHAR(MAX) NULL,
		[Remain2] DECIMAL(18,2) NULL,
		[OutProduct2] DECIMAL(18,2) NULL,
		[inProduct2] DECIMAL(18,2) NULL,
		[visitor_factorDetail] NVARCHAR(MAX) NULL,
		[visitor_factor] NVARCHAR(MAX) NULL,
		[FactorDetail_Fee_Unit2_PackingDetail] INT NULL,
		[Factor_ReferID] INT NULL,
		[packingDetail_sumUnit1] INT NULL,
		[packingDetail_sumUnit2] FLOAT NULL,
		[FactorDetail_FeeAmount] INT NULL,
		[OutProduct] DECIMAL(18,2) NULL,
		[inProduct] DECIMAL(18,2) NULL,
		[FactorDetail_HavaleStore] NVARCHAR(50) NULL,
		[FactorDetail_RowStore] NVARCHAR(50) NULL,
		[FactorDetail_ID] INT NOT NULL,
		[FactorDetail_TotalAmount] INT NULL,
		[FactorDetail_DuesAmount] MONEY NULL,
		[FactorDetail_DuesPercent] FLOAT NULL,
		[FactorDetail_TaxAmount] MONEY NULL,
		[FactorDetail_TaxPercent] FLOAT NULL,
		[FactorDetail_DiscountAmount12] MONEY NULL,
		[FactorDetail_DiscountPercent12] FLOAT NULL,
		[FactorDetail_DiscountAmount1] MONEY NULL,
		[FactorDetail_DiscountPercent1] FLOAT NULL,
		[customerid] INT NULL,
		[CustomerNameFamily] NVARCHAR(MAX) NULL,
		[AllAttributeTitle] NVARCHAR(MAX) NULL,
		[FactorDetail_Description] NVARCHAR(MAX) NULL,
		[Factor_FactorNum] MONEY NULL,
		[Factor_FactorDate] DATETIME NULL,
		[Storage_Name] NVARCHAR(MAX) NULL,
		[RowNum] BIGINT NULL,
		[Remain] MONEY NULL,
		[FactorDetail_CurrencyPrice] MONEY NULL,
		[CurrencyUnit_Title] NVARCHAR(MAX) NULL
	);
	INSERT INTO @Result ([Fee_Riali], [ProductGroup], [Product_Name], [Remain2], [OutProduct2], [inProduct2], [visitor_factorDetail], [visitor_factor], [FactorDetail_Fee_Unit2_PackingDetail], [Factor_ReferID], [packingDetail_sumUnit1], [packingDetail_sumUnit2], [FactorDetail_FeeAmount], [OutProduct], [inProduct], [FactorDetail_HavaleStore], [FactorDetail_RowStore], [FactorDetail_ID], [FactorDetail_TotalAmount], [FactorDetail_DuesAmount], [FactorDetail_DuesPercent], [FactorDetail_TaxAmount], [FactorDetail_TaxPercent], [FactorDetail_DiscountAmount12], [FactorDetail_DiscountPercent12], [FactorDetail_DiscountAmount1], [FactorDetail_DiscountPercent1], [customerid], [CustomerNameFamily], [AllAttributeTitle], [FactorDetail_Description], [Factor_FactorNum], [Factor_FactorDate], [Storage_Name], [RowNum], [Remain], [FactorDetail_CurrencyPrice], [CurrencyUnit_Title])
	SELECT fd.FactorDetail_FeeAmount * CASE WHEN fd.FactorDetail_CurrencyID > 1 THEN ISNULL(fd.FactorDetail_CurrencyPrice, 1) ELSE 1 END, g.ProductGroup_Group,
		p.Product_Name, k.Remain2, k.OutProduct2, k.inProduct2, LTRIM(ISNULL(vd.Visitor_Name, '') + ' ' + ISNULL(vd.Visitor_Family, '')),
		LTRIM(ISNULL(vf.Visitor_Name, '') + ' ' + ISNULL(vf.Visitor_Family, '')), CAST(fd.FactorDetail_Fee_Unit2_PackingDetail AS INT), k.Factor_ReferID,
		(SELECT COUNT(*) FROM dbo.PackingDetail pk WHERE pk.PackingDetail_FactorDetailID = fd.FactorDetail_ID AND ISNULL(pk.PackingDetail_Recycle, 0) = 0),
		(SELECT SUM(pk.PackingDetail_Metrazh) FROM dbo.PackingDetail pk WHERE pk.PackingDetail_FactorDetailID = fd.FactorDetail_ID AND ISNULL(pk.PackingDetail_Recycle, 0) = 0),
		CAST(fd.FactorDetail_FeeAmount AS INT), k.OutProduct, k.inProduct, fd.FactorDetail_HavaleStore, fd.FactorDetail_RowStore, k.FactorDetail_ID,
		CAST(fd.FactorDetail_TotalAmount AS INT), fd.FactorDetail_DuesAmount, fd.FactorDetail_DuesPercent, fd.FactorDetail_TaxAmount, fd.FactorDetail_TaxPercent,
		fd.FactorDetail_DiscountAmount12, fd.FactorDetail_DiscountPercent12, fd.FactorDetail_DiscountAmount1, fd.FactorDetail_DiscountPercent1, k.Factor_CustomerID,
		LTRIM(ISNULL(cu.Customer_Name, '') + ' ' + ISNULL(cu.Customer_family, '')), dbo.FactorDetailAttributeTitles(k.FactorDetail_ID), fd.FactorDetail_Description,
		k.Factor_FactorNum, k.Factor_FactorDate, s.Storage_Name, k.RowNum, k.Remain, fd.FactorDetail_CurrencyPrice, ISNULL(u.CurrencyUnit_Title, '')
	FROM dbo.CardexRows(0, @myUsers, @myProductId, @myStorageId, @myUnitId, @myShowSubGroup, @myDoNotShowRelocationProduct, @myFromDate,
		@myToDate, @myFromtime, @myToTime, @myReferID, @myListOfAttributeID, @myCustomerID) k
	INNER JOIN dbo.FactorDetail fd ON fd.FactorDetail_ID = k.FactorDetail_ID
	LEFT JOIN dbo.Product p ON p.Product_ID = k.FactorDetail_ProductID
	LEFT JOIN dbo.ProductGroup g ON g.ProductGroup_ID = p.Product_GroupID
	LEFT JOIN dbo.Visitor vd ON vd.Visitor_Id = fd.FactorDetail_VisitorID
	LEFT JOIN dbo.Visitor vf ON vf.Visitor_Id = k.Factor_VisitorID
	LEFT JOIN dbo.Customer cu ON cu.Customer_ID = k.Factor_CustomerID
	LEFT JOIN dbo.Storage s ON s.Storage_ID = k.StoreID
	LEFT JOIN dbo.CurrencyUnit u ON u.CurrencyUnit_ID = fd.FactorDetail_CurrencyID
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR k.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [Fee_Riali], [ProductGroup], [Product_Name], [Remain2], [OutProduct2], [inProduct2], [visitor_factorDetail], [visitor_factor], [FactorDetail_Fee_Unit2_PackingDetail], [Factor_ReferID], [packingDetail_sumUnit1], [packingDetail_sumUnit2], [FactorDetail_FeeAmount], [OutProduct], [inProduct], [FactorDetail_HavaleStore], [FactorDetail_RowStore], [FactorDetail_ID], [FactorDetail_TotalAmount], [FactorDetail_DuesAmount], [FactorDetail_DuesPercent], [FactorDetail_TaxAmount], [FactorDetail_TaxPercent], [FactorDetail_DiscountAmount12], [FactorDetail_DiscountPercent12], [FactorDetail_DiscountAmount1], [FactorDetail_DiscountPercent1], [customerid], [CustomerNameFamily], [AllAttributeTitle], [FactorDetail_Description], [Factor_FactorNum], [Factor_FactorDate], [Storage_Name], [RowNum], [Remain], [FactorDetail_CurrencyPrice], [CurrencyUnit_Title] FROM @Result ORDER BY [RowNum];
END
GO

-- Count and closing balance of sp_ProductCardex's lines over every page.
CREATE OR ALTER PROCEDURE dbo.sp_ProductCardexRowCount
	@myUSID INT,
	@myUsers INT,
	@myProductId INT,
	@myStorageId INT,
	@myUnitId INT,
	@myShowSubGroup BIT,
	@myDoNotShowRelocationProduct BIT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT,
	@myListOfAttributeID NVARCHAR(100),
	@myCustomerID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RemainCount] DECIMAL(18,2) NULL,
		[RowCountAll] INT NULL
	);
	INSERT INTO @Result ([RemainCount], [RowCountAll])
	SELECT SUM(k.inProduct - k.OutProduct), COUNT(*)
	FROM dbo.CardexRows(0, @myUsers, @myProductId, @myStorageId, @myUnitId, @myShowSubGroup, @myDoNotShowRelocationProduct, @myFromDate,
		@myToDate, @myFromtime, @myToTime, @myReferID, @myListOfAttributeID, @myCustomerID) k;
	SELECT [RemainCount], [RowCountAll] FROM @Result;
END
GO

-- Pre-invoice lines for the pre-invoice product cardex: the live pre-invoices' lines filtered
-- by person, dates, numbers, times, visitor, refer, product, parent product code and product
-- type, in (refer 1, 32, 34, 37) or out (others) as the cardex counts them, numbered by date.
CREATE OR ALTER FUNCTION dbo.PishFactorCardexRows(@myCustomerID INT, @myFromDate DATE, @myToDate DATE, @myFromNumber INT, @myToNumber INT, @myFromtime TIME,
	@myToTime TIME, @myVisitorID INT, @myReferID INT, @myProductID INT, @myProductParentCode NVARCHAR(18), @myPishFactorTypeID INT)
RETURNS TABLE
AS
RETURN
	SELECT pd.PishFactorDetail_ID, pf.PishFactor_FactorDate, pd.PishFactorDetail_StoreID, pd.PishFactorDetail_ProductID, pd.PishFactorDetail_TotalAmount,
		pf.PishFactor_CustomerID,
		CASE WHEN pf.PishFactor_ReferID IN (1, 32, 34, 37) THEN 0 ELSE pd.PishFactorDetail_Count END AS OutProduct,
		CASE WHEN pf.PishFactor_ReferID IN (1, 32, 34, 37) THEN pd.PishFactorDetail_Count ELSE 0 END AS InProduct,
		ROW_NUMBER() OVER (ORDER BY pf.PishFactor_FactorDate, pf.PishFactor_ID, pd.PishFactorDetail_ID) AS RowNum
	FROM dbo.PishFactorDeatail pd
	INNER JOIN dbo.PishFactor pf ON pf.PishFactor_ID = pd.PishFactorDetail_FactorID
	INNER JOIN dbo.Product p ON p.Product_ID = pd.PishFactorDetail_ProductID
	WHERE ISNULL(pf.PishFactor_Recycle, 0) = 0
		AND (@myCustomerID IS NULL OR pf.PishFactor_CustomerID = @myCustomerID)
		AND (@myFromDate IS NULL OR CAST(pf.PishFactor_FactorDate AS DATE) >= @myFromDate)
		AND (@myToDate IS NULL OR CAST(pf.PishFactor_FactorDate AS DATE) <= @myToDate)
		AND (@myFromNumber IS NULL OR pf.PishFactor_FactorNum >= @myFromNumber)
		AND (@myToNumber IS NULL OR pf.PishFactor_FactorNum <= @myToNumber)
		AND (@myFromtime IS NULL OR CAST(pf.PishFactor_DateSet AS TIME) >= @myFromtime)
		AND (@myToTime IS NULL OR CAST(pf.PishFactor_DateSet AS TIME) <= @myToTime)
		AND (@myVisitorID IS NULL OR pf.PishFactor_VisitorID = @myVisitorID)
		AND (@myReferID IS NULL OR pf.PishFactor_ReferID = @myReferID)
		AND (@myProductID IS NULL OR pd.PishFactorDetail_ProductID = @myProductID)
		AND (ISNULL(@myProductParentCode, '') = '' OR CAST(p.Product_ParentCode AS NVARCHAR(18)) = @myProductParentCode)
		AND (@myPishFactorTypeID IS NULL OR p.Product_Type = @myPishFactorTypeID);
GO

-- A formula's product lines (consumed 1, produced 3) with each product's stock on hand
-- (StoreProduct) in the store or store group given, and its order points.
CREATE OR ALTER PROCEDURE dbo.sp_ProductFormuleProduce
	@myHeaderProduce_ID INT,
	@myStoreId INT,
	@myStoreGroupID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[ProduceDetail_Creditor] MONEY NULL,
		[RemainCount] INT NULL,
		[Product_MinOrderPoint] FLOAT NULL,
		[ProduceDetail_QTY] FLOAT NULL,
		[Product_ID] INT NULL,
		[Product_Name] NVARCHAR(MAX) NULL,
		[Product_Code] BIGINT NULL,
		[ProduceDetail_fee] MONEY NULL,
		[Product_MaxOrderPoint] FLOAT NULL,
		[ProduceDetail_ProductUnit] INT NULL,
		[ProduceDetail_ID] INT NULL,
		[ProduceDetail_Debtor] MONEY NULL
	);
	INSERT INTO @Result ([ProduceDetail_Creditor], [RemainCount], [Product_MinOrderPoint], [ProduceDetail_QTY], [Product_ID], [Product_Name], [Product_Code], [ProduceDetail_fee], [Product_MaxOrderPoint], [ProduceDetail_ProductUnit], [ProduceDetail_ID], [ProduceDetail_Debtor])
	SELECT d.ProduceDetail_Creditor,
		CAST((SELECT SUM(sp.StoreProduct_Count) FROM dbo.StoreProduct sp INNER JOIN dbo.Storage s ON s.Storage_ID = sp.StoreProduct_StorageID
			WHERE sp.StoreProduct_ProductID = d.ProduceDetail_ProductOrCustomerID AND (@myStoreId IS NULL OR sp.StoreProduct_StorageID = @myStoreId)
				AND (@myStoreGroupID IS NULL OR s.Storage_GroupNumber = @myStoreGroupID)) AS INT),
		p.Product_MinOrderPoint, d.ProduceDetail_QTY, p.Product_ID, p.Product_Name, p.Product_Code, d.ProduceDetail_fee, p.Product_MaxOrderPoint,
		d.ProduceDetail_ProductUnit, d.ProduceDetail_ID, d.ProduceDetail_Debtor
	FROM dbo.ProduceDetail d
	INNER JOIN dbo.Product p ON p.Product_ID = d.ProduceDetail_ProductOrCustomerID
	WHERE d.ProduceDetail_HeaderID = @myHeaderProduce_ID AND ISNULL(d.ProduceDetail_Recycle, 0) = 0 AND d.ProduceDetail_Type IN (1, 3);
	SELECT [ProduceDetail_Creditor], [RemainCount], [Product_MinOrderPoint], [ProduceDetail_QTY], [Product_ID], [Product_Name], [Product_Code], [ProduceDetail_fee], [Product_MaxOrderPoint], [ProduceDetail_ProductUnit], [ProduceDetail_ID], [ProduceDetail_Debtor] FROM @Result ORDER BY [ProduceDetail_ID];
END
GO

-- sp_ProductFormuleProduce with the stock counted from the warehouse movements
-- (dbo.StockMoves) of the store or store group.
CREATE OR ALTER PROCEDURE dbo.sp_ProductFormuleProduce_anbardari
	@myHeaderProduce_ID INT,
	@myStoreId INT,
	@myStoreGroupID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RemainCount] INT NULL,
		[Product_Name] NVARCHAR(MAX) NULL,
		[Product_MinOrderPoint] FLOAT NULL,
		[Product_MaxOrderPoint] FLOAT NULL,
		[Product_ID] INT NULL,
		[Product_Code] BIGINT NULL,
		[ProduceDetail_QTY] FLOAT NULL,
		[ProduceDetail_ProductUnit] INT NULL,
		[ProduceDetail_ID] INT NULL,
		[ProduceDetail_fee] MONEY NULL,
		[ProduceDetail_Debtor] MONEY NULL,
		[ProduceDetail_Creditor] MONEY NULL
	);
	INSERT INTO @Result ([RemainCount], [Product_Name], [Product_MinOrderPoint], [Product_MaxOrderPoint], [Product_ID], [Product_Code], [ProduceDetail_QTY], [ProduceDetail_ProductUnit], [ProduceDetail_ID], [ProduceDetail_fee], [ProduceDetail_Debtor], [ProduceDetail_Creditor])
	SELECT CAST((SELECT SUM(m.Qty) FROM dbo.StockMoves() m LEFT JOIN dbo.Storage s ON s.Storage_ID = m.StoreID
			WHERE m.FactorDetail_ProductID = d.ProduceDetail_ProductOrCustomerID AND (@myStoreId IS NULL OR m.StoreID = @myStoreId)
				AND (@myStoreGroupID IS NULL OR s.Storage_GroupNumber = @myStoreGroupID)) AS INT),
		p.Product_Name, p.Product_MinOrderPoint, p.Product_MaxOrderPoint, p.Product_ID, p.Product_Code, d.ProduceDetail_QTY, d.ProduceDetail_ProductUnit,
		d.ProduceDetail_ID, d.ProduceDetail_fee, d.ProduceDetail_Debtor, d.ProduceDetail_Creditor
	FROM dbo.ProduceDetail d
	INNER JOIN dbo.Product p ON p.Product_ID = d.ProduceDetail_ProductOrCustomerID
	WHERE d.ProduceDetail_HeaderID = @myHeaderProduce_ID AND ISNULL(d.ProduceDetail_Recycle, 0) = 0 AND d.ProduceDetail_Type IN (1, 3);
	SELECT [RemainCount], [Product_Name], [Product_MinOrderPoint], [Product_MaxOrderPoint], [Product_ID], [Product_Code], [ProduceDetail_QTY], [ProduceDetail_ProductUnit], [ProduceDetail_ID], [ProduceDetail_fee], [ProduceDetail_Debtor], [ProduceDetail_Creditor] FROM @Result ORDER BY [ProduceDetail_ID];
END
GO

-- One page of dbo.PishFactorCardexRows with the line's attribute values, store, product and
-- person.
CREATE OR ALTER PROCEDURE dbo.sp_ProductPishFactorCardex
	@myUSID INT,
	@myCustomerID INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromNumber INT,
	@myToNumber INT,
	@myFromtime TIME,
	@myToTime TIME,
	@myVisitorID INT,
	@myReferID INT,
	@myProductID INT,
	@myProductParentCode NVARCHAR(18),
	@myPishFactorTypeID INT,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[AttributeVlue_StringValue] NVARCHAR(MAX) NULL,
		[PishFactor_FactorDate] DATETIME NULL,
		[Storage_Name] NVARCHAR(MAX) NULL,
		[RowNum] BIGINT NULL,
		[Product_Name] NVARCHAR(MAX) NULL,
		[Product_ID] INT NOT NULL,
		[Product_Code] BIGINT NULL,
		[PishFactorDetail_TotalAmount] MONEY NULL,
		[OutProduct] DECIMAL(18,2) NULL,
		[InProduct] DECIMAL(18,2) NULL,
		[Customer_family] NVARCHAR(MAX) NULL,
		[Customer_Name] NVARCHAR(MAX) NULL,
		[Customer_CustomerCode] BIGINT NULL,
		[Customer_Coding] BIGINT NULL
	);
	INSERT INTO @Result ([AttributeVlue_StringValue], [PishFactor_FactorDate], [Storage_Name], [RowNum], [Product_Name], [Product_ID], [Product_Code], [PishFactorDetail_TotalAmount], [OutProduct], [InProduct], [Customer_family], [Customer_Name], [Customer_CustomerCode], [Customer_Coding])
	SELECT STUFF((SELECT N', ' + av.AttributeVlue_StringValue FROM dbo.PishFactorDetailAttribute pa
			INNER JOIN dbo.AttributeValue av ON av.AttributeVlue_ID = pa.PishFactorDetailAttribute_AttributeValueID
			WHERE pa.PishFactorDetailAttribute_FacrorDetailID = k.PishFactorDetail_ID AND ISNULL(pa.PishFactorDetailAttribute_Recycle, 0) = 0
			FOR XML PATH(''), TYPE).value('.', 'NVARCHAR(MAX)'), 1, 2, N''),
		k.PishFactor_FactorDate, s.Storage_Name, k.RowNum, p.Product_Name, p.Product_ID, p.Product_Code, k.PishFactorDetail_TotalAmount, k.OutProduct, k.InProduct,
		cu.Customer_family, cu.Customer_Name, cu.Customer_CustomerCode, cu.Customer_Coding
	FROM dbo.PishFactorCardexRows(@myCustomerID, @myFromDate, @myToDate, @myFromNumber, @myToNumber, @myFromtime, @myToTime, @myVisitorID, @myReferID,
		@myProductID, @myProductParentCode, @myPishFactorTypeID) k
	INNER JOIN dbo.Product p ON p.Product_ID = k.PishFactorDetail_ProductID
	LEFT JOIN dbo.Storage s ON s.Storage_ID = k.PishFactorDetail_StoreID
	LEFT JOIN dbo.Customer cu ON cu.Customer_ID = k.PishFactor_CustomerID
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR k.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [AttributeVlue_StringValue], [PishFactor_FactorDate], [Storage_Name], [RowNum], [Product_Name], [Product_ID], [Product_Code], [PishFactorDetail_TotalAmount], [OutProduct], [InProduct], [Customer_family], [Customer_Name], [Customer_CustomerCode], [Customer_Coding] FROM @Result ORDER BY [RowNum];
END
GO

-- How many lines sp_ProductPishFactorCardex pages through (same filters).
CREATE OR ALTER PROCEDURE dbo.sp_ProductPishFactorCardexRowCount
	@myUSID INT,
	@myCustomerID INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromNumber INT,
	@myToNumber INT,
	@myFromtime TIME,
	@myToTime TIME,
	@myVisitorID INT,
	@myReferID INT,
	@myProductID INT,
	@myProductParentCode NVARCHAR(18),
	@myPishFactorTypeID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[TotalRowCount] INT NULL
	);
	INSERT INTO @Result ([TotalRowCount])
	SELECT COUNT(*) FROM dbo.PishFactorCardexRows(@myCustomerID, @myFromDate, @myToDate, @myFromNumber, @myToNumber, @myFromtime, @myToTime, @myVisitorID,
		@myReferID, @myProductID, @myProductParentCode, @myPishFactorTypeID) k;
	SELECT [TotalRowCount] FROM @Result;
END
GO

-- The live products the product search picks: one product, those under a parent product code,
-- of a product type, and with @myIslistParent 1 only the parent (header) products, with 0 only
-- the others (each when given).
CREATE OR ALTER FUNCTION dbo.ProductSearchRows(@myProductId INT, @myParentCode BIGINT, @myTypeOfProduct INT, @myIslistParent INT)
RETURNS TABLE
AS
RETURN
	SELECT p.Product_ID
	FROM dbo.Product p
	WHERE ISNULL(p.Product_Recycle, 0) = 0
		AND (@myProductId IS NULL OR p.Product_ID = @myProductId)
		AND (@myParentCode IS NULL OR p.Product_ParentCode = @myParentCode)
		AND (@myTypeOfProduct IS NULL OR p.Product_Type = @myTypeOfProduct)
		AND (@myIslistParent IS NULL
			OR (@myIslistParent = 1 AND EXISTS (SELECT 1 FROM dbo.Product c WHERE c.Product_ParentCode = p.Product_Code AND ISNULL(c.Product_Recycle, 0) = 0))
			OR (@myIslistParent = 0 AND NOT EXISTS (SELECT 1 FROM dbo.Product c WHERE c.Product_ParentCode = p.Product_Code AND ISNULL(c.Product_Recycle, 0) = 0)));
GO

-- The ids of the products dbo.ProductSearchRows picks.
CREATE OR ALTER PROCEDURE dbo.sp_ProductSearch
	@myUSID INT,
	@myProductId INT,
	@myParentCode INT,
	@myTypeOfProduct INT,
	@myIslistParent INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Product_ID] INT NULL
	);
	INSERT INTO @Result ([Product_ID])
	SELECT s.Product_ID FROM dbo.ProductSearchRows(@myProductId, @myParentCode, @myTypeOfProduct, @myIslistParent) s;
	SELECT [Product_ID] FROM @Result ORDER BY [Product_ID];
END
GO

-- The products dbo.ProductSearchRows picks, with their group, parent product and default unit
-- and their stock: on hand in the stores (StoreProduct, Countproduct) and from the warehouse
-- movements (dbo.StockMoves, CountproductAnbardari).
CREATE OR ALTER PROCEDURE dbo.sp_ProductSearchWithMojodi
	@myUSID INT,
	@myProductId INT,
	@myParentCode BIGINT,
	@myTypeOfProduct INT,
	@myIslistParent INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Product_PackingUnitTwo] NVARCHAR(MAX) NULL,
		[Product_PackingUnitOne] NVARCHAR(MAX) NULL,
		[Product_PackingThreeUnits] BIT NULL,
		[Product_Packing] BIT NULL,
		[Product_MinimumValue] DECIMAL(18,2) NULL,
		[GroupHeaderName] NVARCHAR(MAX) NULL,
		[Product_PrimerySerial] NVARCHAR(MAX) NULL,
		[Product_MarkTitle] NVARCHAR(MAX) NULL,
		[Product_ShortName] NVARCHAR(MAX) NULL,
		[Product_LatinName] NVARCHAR(MAX) NULL,
		[Product_Code] BIGINT NULL,
		[Product_Name] NVARCHAR(MAX) NULL,
		[Product_UseSerialAll] BIT NULL,
		[Product_LastFeeBuy] DECIMAL(18,2) NULL,
		[Product_AvgFeeBuy] DECIMAL(18,2) NULL,
		[CountproductAnbardari] DECIMAL(18,2) NULL,
		[Countproduct] DECIMAL(18,2) NULL,
		[ProductGroup_ID] INT NULL,
		[ProductGroup_Group] NVARCHAR(MAX) NULL,
		[ProductGroup_Description] NVARCHAR(MAX) NULL,
		[Product_Visit] INT NULL,
		[Product_USID] INT NULL,
		[Product_UnitThird] INT NULL,
		[Product_UnitSecond] INT NULL,
		[Product_UnitFirst_ID] INT NULL,
		[Product_Type] INT NULL,
		[Product_StockPrice] DECIMAL(18,2) NULL,
		[Product_SizeThirdID] INT NULL,
		[Product_SizeSecondID] INT NULL,
		[Product_SizeFirstID] INT NULL,
		[Product_Remained] FLOAT NULL,
		[Product_Recycle] BIT NULL,
		[Product_RatioThirdToSecond] FLOAT NULL,
		[Product_RatioSecondTofirst] FLOAT NULL,
		[Product_KeepDescription] NVARCHAR(MAX) NULL,
		[Product_GroupID] INT NULL,
		[Product_EditID] INT NULL,
		[Product_DefaultUnitShow] INT NULL,
		[Product_DateSet] DATETIME NULL,
		[Product_Company_ID] INT NULL,
		[Product_ParentCode] BIGINT NULL,
		[UnitDefault] NVARCHAR(MAX) NULL,
		[Product_MinOrderPoint] FLOAT NULL,
		[Product_MaxOrderPoint] FLOAT NULL,
		[Product_MinDegree] FLOAT NULL,
		[Product_MaxDegree] FLOAT NULL,
		[Product_GuaranteeDuration] INT NULL,
		[Product_PrimeryFiSale] MONEY NULL,
		[Product_VisitorPercent] FLOAT NULL,
		[Product_TaxPercent] FLOAT NULL,
		[Product_DuesPercent] FLOAT NULL,
		[Product_Description] NVARCHAR(MAX) NULL,
		[Product_ID] INT NOT NULL,
		[Product_Profit] DECIMAL(18,2) NULL
	);
	INSERT INTO @Result ([Product_PackingUnitTwo], [Product_PackingUnitOne], [Product_PackingThreeUnits], [Product_Packing], [Product_MinimumValue], [GroupHeaderName], [Product_PrimerySerial], [Product_MarkTitle], [Product_ShortName], [Product_LatinName], [Product_Code], [Product_Name], [Product_UseSerialAll], [Product_LastFeeBuy], [Product_AvgFeeBuy], [CountproductAnbardari], [Countproduct], [ProductGroup_ID], [ProductGroup_Group], [ProductGroup_Description], [Product_Visit], [Product_USID], [Product_UnitThird], [Product_UnitSecond], [Product_UnitFirst_ID], [Product_Type], [Product_StockPrice], [Product_SizeThirdID], [Product_SizeSecondID], [Product_SizeFirstID], [Product_Remained], [Product_Recycle], [Product_RatioThirdToSecond], [Product_RatioSecondTofirst], [Product_KeepDescription], [Product_GroupID], [Product_EditID], [Product_DefaultUnitShow], [Product_DateSet], [Product_Company_ID], [Product_ParentCode], [UnitDefault], [Product_MinOrderPoint], [Product_MaxOrderPoint], [Product_MinDegree], [Product_MaxDegree], [Product_GuaranteeDuration], [Product_PrimeryFiSale], [Product_VisitorPercent], [Product_TaxPercent], [Product_DuesPercent], [Product_Description], [Product_ID], [Product_Profit])
	SELECT p.Product_PackingUnitTwo, p.Product_PackingUnitOne, p.Product_PackingThreeUnits, p.Product_Packing, p.Product_MinimumValue, hp.Product_Name,
		p.Product_PrimerySerial, p.Product_MarkTitle, p.Product_ShortName, p.Product_LatinName, p.Product_Code, p.Product_Name, p.Product_UseSerialAll,
		p.Product_LastFeeBuy, p.Product_AvgFeeBuy, (SELECT SUM(m.Qty) FROM dbo.StockMoves() m WHERE m.FactorDetail_ProductID = p.Product_ID),
		(SELECT SUM(sp.StoreProduct_Count) FROM dbo.StoreProduct sp WHERE sp.StoreProduct_ProductID = p.Product_ID), g.ProductGroup_ID, g.ProductGroup_Group,
		g.ProductGroup_Description, p.Product_Visit, p.Product_USID, p.Product_UnitThird, p.Product_UnitSecond, p.Product_UnitFirst_ID, p.Product_Type,
		p.Product_StockPrice, p.Product_SizeThirdID, p.Product_SizeSecondID, p.Product_SizeFirstID, p.Product_Remained, p.Product_Recycle,
		p.Product_RatioThirdToSecond, p.Product_RatioSecondTofirst, p.Product_KeepDescription, p.Product_GroupID, p.Product_EditID,
		p.Product_DefaultUnitShow, p.Product_DateSet, p.Product_Company_ID, p.Product_ParentCode, COALESCE(u3.Unit_Unit, u2.Unit_Unit, u1.Unit_Unit),
		p.Product_MinOrderPoint, p.Product_MaxOrderPoint, p.Product_MinDegree, p.Product_MaxDegree, p.Product_GuaranteeDuration, p.Product_PrimeryFiSale,
		p.Product_VisitorPercent, p.Product_TaxPercent, p.Product_DuesPercent, p.Product_Description, p.Product_ID, p.Product_Profit
	FROM dbo.ProductSearchRows(@myProductId, @myParentCode, @myTypeOfProduct, @myIslistParent) s
	INNER JOIN dbo.Product p ON p.Product_ID = s.Product_ID
	LEFT JOIN dbo.Product hp ON hp.Product_Code = p.Product_ParentCode AND ISNULL(hp.Product_Recycle, 0) = 0
	LEFT JOIN dbo.ProductGroup g ON g.ProductGroup_ID = p.Product_GroupID
	LEFT JOIN dbo.Unit u1 ON u1.Unit_ID = p.Product_UnitFirst_ID
	LEFT JOIN dbo.Unit u2 ON u2.Unit_ID = p.Product_UnitSecond
	LEFT JOIN dbo.Unit u3 ON u3.Unit_ID = p.Product_UnitThird;
	SELECT [Product_PackingUnitTwo], [Product_PackingUnitOne], [Product_PackingThreeUnits], [Product_Packing], [Product_MinimumValue], [GroupHeaderName], [Product_PrimerySerial], [Product_MarkTitle], [Product_ShortName], [Product_LatinName], [Product_Code], [Product_Name], [Product_UseSerialAll], [Product_LastFeeBuy], [Product_AvgFeeBuy], [CountproductAnbardari], [Countproduct], [ProductGroup_ID], [ProductGroup_Group], [ProductGroup_Description], [Product_Visit], [Product_USID], [Product_UnitThird], [Product_UnitSecond], [Product_UnitFirst_ID], [Product_Type], [Product_StockPrice], [Product_SizeThirdID], [Product_SizeSecondID], [Product_SizeFirstID], [Product_Remained], [Product_Recycle], [Product_RatioThirdToSecond], [Product_RatioSecondTofirst], [Product_KeepDescription], [Product_GroupID], [Product_EditID], [Product_DefaultUnitShow], [Product_DateSet], [Product_Company_ID], [Product_ParentCode], [UnitDefault], [Product_MinOrderPoint], [Product_MaxOrderPoint], [Product_MinDegree], [Product_MaxDegree], [Product_GuaranteeDuration], [Product_PrimeryFiSale], [Product_VisitorPercent], [Product_TaxPercent], [Product_DuesPercent], [Product_Description], [Product_ID], [Product_Profit] FROM @Result ORDER BY [Product_Code];
END
GO

-- Each person's live sales (refer 2) and sale returns (32) in total, and the returns' share of
-- the sales (rate), by person.
CREATE OR ALTER PROCEDURE dbo.sp_RatioSaleToReturnSale
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[radif] BIGINT NULL,
		[Customer_ID] INT NOT NULL,
		[fullname] NVARCHAR(MAX) NULL,
		[Customer_CustomerCode] BIGINT NULL,
		[sumSaleFactor] MONEY NULL,
		[SumReturnSale] MONEY NULL,
		[rate] MONEY NULL
	);
	WITH sums AS (
		SELECT f.Factor_CustomerID,
			SUM(CASE WHEN f.Factor_ReferID = 2 THEN ISNULL(f.Factor_TotalAmount, 0) ELSE 0 END) AS SumSale,
			SUM(CASE WHEN f.Factor_ReferID = 32 THEN ISNULL(f.Factor_TotalAmount, 0) ELSE 0 END) AS SumReturn
		FROM dbo.Factor f
		WHERE ISNULL(f.Factor_Recycle, 0) = 0 AND f.Factor_ReferID IN (2, 32)
		GROUP BY f.Factor_CustomerID
	)
	INSERT INTO @Result ([radif], [Customer_ID], [fullname], [Customer_CustomerCode], [sumSaleFactor], [SumReturnSale], [rate])
	SELECT ROW_NUMBER() OVER (ORDER BY cu.Customer_CustomerCode, cu.Customer_ID), cu.Customer_ID,
		LTRIM(ISNULL(cu.Customer_Name, '') + ' ' + ISNULL(cu.Customer_family, '')), cu.Customer_CustomerCode, s.SumSale, s.SumReturn,
		s.SumReturn / NULLIF(s.SumSale, 0)
	FROM sums s
	INNER JOIN dbo.Customer cu ON cu.Customer_ID = s.Factor_CustomerID;
	SELECT [radif], [Customer_ID], [fullname], [Customer_CustomerCode], [sumSaleFactor], [SumReturnSale], [rate] FROM @Result ORDER BY [radif];
END
GO

-- The live reminders due for a user now (GetReminder's rules): one-time ones (TypeSend 1)
-- started and not read, for the user or their group; daily (2) and weekly (3, on the weekday
-- LoopNumOfDay, Sunday 0: days since the Sunday 1900-01-07 modulo 7, whatever DATEFIRST says)
-- ones started and not ended, for the user or no user, with no detail
-- row dated today (@myFromDate to @myToDate); user 1 gets all, others only their group's.
CREATE OR ALTER PROCEDURE dbo.sp_ReminderForUser
	@myUSID INT,
	@myFromDate DATETIME,
	@myToDate DATETIME,
	@myDateNow DATETIME
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[ID] INT NOT NULL,
		[ReminderHeader_FromDate] DATETIME NULL,
		[ReminderHeader_ToDate] DATETIME NULL,
		[ReminderHeader_TypeSend] INT NULL,
		[ReminderHeader_Description] NVARCHAR(MAX) NULL,
		[ReminderHeader_Customer] NVARCHAR(MAX) NULL,
		[USID] INT NULL,
		[ReminderHeader_GroupUser] INT NULL,
		[ReminderHeader_User] INT NULL,
		[ReminderHeader_LoopNumOfDay] INT NULL,
		[ReminderHeader_CustomerID] INT NULL
	);
	INSERT INTO @Result ([ID], [ReminderHeader_FromDate], [ReminderHeader_ToDate], [ReminderHeader_TypeSend], [ReminderHeader_Description], [ReminderHeader_Customer], [USID], [ReminderHeader_GroupUser], [ReminderHeader_User], [ReminderHeader_LoopNumOfDay], [ReminderHeader_CustomerID])
	SELECT h.ID, h.ReminderHeader_FromDate, h.ReminderHeader_ToDate, h.ReminderHeader_TypeSend, h.ReminderHeader_Description, h.ReminderHeader_Customer,
		h.USID, h.ReminderHeader_GroupUser, h.ReminderHeader_User, h.ReminderHeader_LoopNumOfDay, h.ReminderHeader_CustomerID
	FROM dbo.ReminderHeader h
	CROSS JOIN (SELECT MAX(u.Users_GroupID) AS GroupID FROM dbo.[User] u WHERE u.Users_ID = @myUSID) ug
	WHERE ISNULL(h.Recycled, 0) = 0 AND h.ReminderHeader_FromDate <= @myDateNow
		AND ((h.ReminderHeader_TypeSend = 1 AND (h.ReminderHeader_User = @myUSID OR h.ReminderHeader_GroupUser = ug.GroupID)
				AND NOT EXISTS (SELECT 1 FROM dbo.ReminderDetail rd WHERE rd.ReminderDetail_HeaderID = h.ID AND rd.ReminderDetail_IsRead = 1))
			OR (h.ReminderHeader_TypeSend IN (2, 3) AND h.ReminderHeader_ToDate >= @myDateNow
				AND (h.ReminderHeader_User = @myUSID OR h.ReminderHeader_User IS NULL)
				AND (h.ReminderHeader_TypeSend = 2 OR h.ReminderHeader_LoopNumOfDay = DATEDIFF(DAY, '19000107', @myDateNow) % 7)
				AND NOT EXISTS (SELECT 1 FROM dbo.ReminderDetail rd WHERE rd.ReminderDetail_HeaderID = h.ID
					AND rd.ReminderDetail_Date BETWEEN @myFromDate AND @myToDate)))
		AND (@myUSID = 1 OR h.ReminderHeader_GroupUser IS NULL OR h.ReminderHeader_GroupUser = ug.GroupID);
	SELECT [ID], [ReminderHeader_FromDate], [ReminderHeader_ToDate], [ReminderHeader_TypeSend], [ReminderHeader_Description], [ReminderHeader_Customer], [USID], [ReminderHeader_GroupUser], [ReminderHeader_User], [ReminderHeader_LoopNumOfDay], [ReminderHeader_CustomerID] FROM @Result ORDER BY [ReminderHeader_TypeSend], [ReminderHeader_FromDate];
END
GO

-- The edited invoices (refer 1, 2, 31, 32; with @Havale the moves between stores, 38): deleted
-- versions that a later invoice replaced (its Factor_EditID), filtered by user, person,
-- visitor, product, dates, numbers and times, numbered by id.
CREATE OR ALTER FUNCTION dbo.ReportEditFactorRows(@Havale BIT, @myUsers INT, @myCustomerID INT, @myVisitorID INT, @myProductID INT, @myFromDate DATE, @myToDate DATE,
	@myFromNumber INT, @myToNumber INT, @myFromtime TIME, @myToTime TIME)
RETURNS TABLE
AS
RETURN
	SELECT f.*, ROW_NUMBER() OVER (ORDER BY f.Factor_ID) AS RowNum
	FROM dbo.Factor f
	WHERE f.Factor_Recycle = 1 AND EXISTS (SELECT 1 FROM dbo.Factor n WHERE n.Factor_EditID = f.Factor_ID)
		AND ((@Havale = 1 AND f.Factor_ReferID = 38) OR (@Havale = 0 AND f.Factor_ReferID IN (1, 2, 31, 32)))
		AND (@myUsers IS NULL OR f.Factor_USID = @myUsers)
		AND (@myCustomerID IS NULL OR f.Factor_CustomerID = @myCustomerID)
		AND (@myVisitorID IS NULL OR f.Factor_VisitorID = @myVisitorID)
		AND (@myProductID IS NULL OR EXISTS (SELECT 1 FROM dbo.FactorDetail fd WHERE fd.FactorDetail_FactorID = f.Factor_ID AND fd.FactorDetail_ProductID = @myProductID))
		AND (@myFromDate IS NULL OR CAST(f.Factor_FactorDate AS DATE) >= @myFromDate)
		AND (@myToDate IS NULL OR CAST(f.Factor_FactorDate AS DATE) <= @myToDate)
		AND (@myFromNumber IS NULL OR f.Factor_FactorNum >= @myFromNumber)
		AND (@myToNumber IS NULL OR f.Factor_FactorNum <= @myToNumber)
		AND (@myFromtime IS NULL OR CAST(f.Factor_DateSet AS TIME) >= @myFromtime)
		AND (@myToTime IS NULL OR CAST(f.Factor_DateSet AS TIME) <= @myToTime);
GO

-- The edited receipts and payments: deleted versions a later one replaced (RecivePayment_EditID),
-- by user, person, visitor, dates, slip numbers and times, numbered by id.
CREATE OR ALTER FUNCTION dbo.ReportEditRecievePayRows(@myUsers INT, @myCustomerID INT, @myVisitorID INT, @myFromDate DATE, @myToDate DATE, @myFromNumber INT,
	@myToNumber INT, @myFromtime TIME, @myToTime TIME)
RETURNS TABLE
AS
RETURN
	SELECT rp.*, ROW_NUMBER() OVER (ORDER BY rp.RecivePayment_ID) AS RowNum
	FROM dbo.RecivePayment rp
	WHERE rp.RecivePayment_Recycle = 1 AND EXISTS (SELECT 1 FROM dbo.RecivePayment n WHERE n.RecivePayment_EditID = rp.RecivePayment_ID)
		AND (@myUsers IS NULL OR rp.RecivePayment_USID = @myUsers)
		AND (@myCustomerID IS NULL OR rp.RecivePayment_CustomerID = @myCustomerID)
		AND (@myVisitorID IS NULL OR rp.RecivePayment_VisitorID = @myVisitorID)
		AND (@myFromDate IS NULL OR CAST(rp.RecivePayment_Date AS DATE) >= @myFromDate)
		AND (@myToDate IS NULL OR CAST(rp.RecivePayment_Date AS DATE) <= @myToDate)
		AND (@myFromNumber IS NULL OR rp.RecivePayment_FishID >= @myFromNumber)
		AND (@myToNumber IS NULL OR rp.RecivePayment_FishID <= @myToNumber)
		AND (@myFromtime IS NULL OR CAST(rp.RecivePayment_DateSet AS TIME) >= @myFromtime)
		AND (@myToTime IS NULL OR CAST(rp.RecivePayment_DateSet AS TIME) <= @myToTime);
GO

-- The edited bank operations: deleted versions a later one replaced (BankOperation_EditID), by
-- user, person, operation kinds (comma separated refer ids), dates, slip numbers and times, with
-- their first line and total amount, numbered by id.
CREATE OR ALTER FUNCTION dbo.ReportEditBankOperationRows(@myUsers INT, @myCustomerID INT, @myOperationID NVARCHAR(50), @myFromDate DATE, @myToDate DATE,
	@myFromNumber INT, @myToNumber INT, @myFromtime TIME, @myToTime TIME)
RETURNS TABLE
AS
RETURN
	SELECT b.*, bd.BankOperationDetail_ReferID, bd.BankOperationDetail_CustomerID, bd.BankOperationDetail_Description, bd.BankOperationDetail_checkID,
		bd.BankOperationDetail_BankID, bd.BankOperationDetail_TransactionNumber,
		(SELECT SUM(t.BankOperationDetail_Amount) FROM dbo.BankOperationDetail t WHERE t.BankOperationDetail_BankOperationID = b.BankOperation_ID) AS totalAmount,
		ROW_NUMBER() OVER (ORDER BY b.BankOperation_ID) AS RowNum
	FROM dbo.BankOperation b
	CROSS APPLY (SELECT TOP 1 d.* FROM dbo.BankOperationDetail d WHERE d.BankOperationDetail_BankOperationID = b.BankOperation_ID
		ORDER BY d.BankOperationDetail_ID) bd
	WHERE b.BankOperation_Recycle = 1 AND EXISTS (SELECT 1 FROM dbo.BankOperation n WHERE n.BankOperation_EditID = b.BankOperation_ID)
		AND (@myUsers IS NULL OR b.BankOperation_USID = @myUsers)
		AND (@myCustomerID IS NULL OR bd.BankOperationDetail_CustomerID = @myCustomerID)
		AND (ISNULL(@myOperationID, '') = '' OR ',' + REPLACE(@myOperationID, ' ', '') + ',' LIKE '%,' + CAST(bd.BankOperationDetail_ReferID AS VARCHAR(12)) + ',%')
		AND (@myFromDate IS NULL OR CAST(b.BankOperation_Date AS DATE) >= @myFromDate)
		AND (@myToDate IS NULL OR CAST(b.BankOperation_Date AS DATE) <= @myToDate)
		AND (@myFromNumber IS NULL OR b.BankOperation_FishID >= @myFromNumber)
		AND (@myToNumber IS NULL OR b.BankOperation_FishID <= @myToNumber)
		AND (@myFromtime IS NULL OR CAST(b.BankOperation_DateSet AS TIME) >= @myFromtime)
		AND (@myToTime IS NULL OR CAST(b.BankOperation_DateSet AS TIME) <= @myToTime);
GO

-- One page of dbo.ReportEditBankOperationRows with the operation's accounting document number.
CREATE OR ALTER PROCEDURE dbo.sp_ReportEditBankOperation
	@myUSID INT,
	@myUsers INT,
	@myCustomerID INT,
	@myOperationID NVARCHAR(50),
	@myFromDate DATE,
	@myToDate DATE,
	@myFromNumber INT,
	@myToNumber INT,
	@myFromtime TIME,
	@myToTime TIME,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowNum] BIGINT NULL,
		[descrip] NVARCHAR(MAX) NULL,
		[BankOperation_ID] INT NOT NULL,
		[BankOperationDetail_ReferID] INT NULL,
		[BankOperationDetail_CustomerID] INT NULL,
		[BankOperation_USID] INT NULL,
		[BankOperation_Date] DATETIME NULL,
		[BankOperation_AccDocumentID] INT NULL,
		[BankOperation_FishID] MONEY NULL,
		[BankOperation_EditID] INT NULL,
		[BankOperation_DateSet] DATETIME NULL,
		[BankOperation_RecycleDateSet] DATETIME NULL,
		[AccountingDocument_IDCode] MONEY NULL,
		[totalAmount] MONEY NULL,
		[BankOperationDetail_checkID] INT NULL,
		[BankOperationDetail_BankID] INT NULL,
		[BankOperationDetail_TransactionNumber] NVARCHAR(MAX) NULL
	);
	INSERT INTO @Result ([RowNum], [descrip], [BankOperation_ID], [BankOperationDetail_ReferID], [BankOperationDetail_CustomerID], [BankOperation_USID], [BankOperation_Date], [BankOperation_AccDocumentID], [BankOperation_FishID], [BankOperation_EditID], [BankOperation_DateSet], [BankOperation_RecycleDateSet], [AccountingDocument_IDCode], [totalAmount], [BankOperationDetail_checkID], [BankOperationDetail_BankID], [BankOperationDetail_TransactionNumber])
	SELECT r.RowNum, r.BankOperationDetail_Description, r.BankOperation_ID, r.BankOperationDetail_ReferID, r.BankOperationDetail_CustomerID, r.BankOperation_USID,
		r.BankOperation_Date, r.BankOperation_AccDocumentID, r.BankOperation_FishID, r.BankOperation_EditID, r.BankOperation_DateSet, r.BankOperation_RecycleDateSet,
		d.AccountingDocument_IDCode, r.totalAmount, r.BankOperationDetail_checkID, r.BankOperationDetail_BankID, r.BankOperationDetail_TransactionNumber
	FROM dbo.ReportEditBankOperationRows(@myUsers, @myCustomerID, @myOperationID, @myFromDate, @myToDate, @myFromNumber, @myToNumber, @myFromtime, @myToTime) r
	LEFT JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = r.BankOperation_AccDocumentID
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR r.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [RowNum], [descrip], [BankOperation_ID], [BankOperationDetail_ReferID], [BankOperationDetail_CustomerID], [BankOperation_USID], [BankOperation_Date], [BankOperation_AccDocumentID], [BankOperation_FishID], [BankOperation_EditID], [BankOperation_DateSet], [BankOperation_RecycleDateSet], [AccountingDocument_IDCode], [totalAmount], [BankOperationDetail_checkID], [BankOperationDetail_BankID], [BankOperationDetail_TransactionNumber] FROM @Result ORDER BY [RowNum];
END
GO

-- How many operations sp_ReportEditBankOperation pages through.
CREATE OR ALTER PROCEDURE dbo.sp_ReportEditBankOperationRowCount
	@myUSID INT,
	@myUsers INT,
	@myCustomerID INT,
	@myOperationID NVARCHAR(50),
	@myFromDate DATE,
	@myToDate DATE,
	@myFromNumber INT,
	@myToNumber INT,
	@myFromtime TIME,
	@myToTime TIME
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[CountAllRow] INT NULL
	);
	INSERT INTO @Result ([CountAllRow])
	SELECT COUNT(*) FROM dbo.ReportEditBankOperationRows(@myUsers, @myCustomerID, @myOperationID, @myFromDate, @myToDate, @myFromNumber, @myToNumber, @myFromtime, @myToTime) r;
	SELECT [CountAllRow] FROM @Result;
END
GO

-- One page of the edited invoices (dbo.ReportEditFactorRows) with person and visitor.
CREATE OR ALTER PROCEDURE dbo.sp_ReportEditFactor
	@myUSID INT,
	@myUsers INT,
	@myCustomerID INT,
	@myVisitorID INT,
	@myProductID INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromNumber INT,
	@myToNumber INT,
	@myFromtime TIME,
	@myToTime TIME,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowNum] BIGINT NULL,
		[Customer_Name] NVARCHAR(MAX) NULL,
		[Customer_family] NVARCHAR(MAX) NULL,
		[Customer_CustomerCode] BIGINT NULL,
		[Customer_Coding] BIGINT NULL,
		[Customer_Remained] MONEY NULL,
		[Factor_VisitorID] INT NULL,
		[Visitor_Name] NVARCHAR(MAX) NULL,
		[Visitor_Family] NVARCHAR(MAX) NULL,
		[Factor_ID] INT NOT NULL,
		[Factor_ReferID] INT NULL,
		[Factor_CustomerID] INT NULL,
		[Factor_USID] INT NULL,
		[Factor_VisitorPercent] FLOAT NULL,
		[Factor_VisitorAmount] MONEY NULL,
		[Factor_FactorDate] DATETIME NULL,
		[Factor_Description] NVARCHAR(MAX) NULL,
		[Factor_AccountDocID] INT NULL,
		[Factor_FactorNum] MONEY NULL,
		[Factor_EditID] INT NULL,
		[Factor_TotalAmount] MONEY NULL,
		[Factor_RequestNumber] DECIMAL(18,0) NULL,
		[Factor_DateSet] DATETIME NULL,
		[Factor_RecycleDateSet] DATETIME NULL
	);
	INSERT INTO @Result ([RowNum], [Customer_Name], [Customer_family], [Customer_CustomerCode], [Customer_Coding], [Customer_Remained], [Factor_VisitorID], [Visitor_Name], [Visitor_Family], [Factor_ID], [Factor_ReferID], [Factor_CustomerID], [Factor_USID], [Factor_VisitorPercent], [Factor_VisitorAmount], [Factor_FactorDate], [Factor_Description], [Factor_AccountDocID], [Factor_FactorNum], [Factor_EditID], [Factor_TotalAmount], [Factor_RequestNumber], [Factor_DateSet], [Factor_RecycleDateSet])
	SELECT r.RowNum, cu.Customer_Name, cu.Customer_family, cu.Customer_CustomerCode, cu.Customer_Coding, cu.Customer_Remained, r.Factor_VisitorID, v.Visitor_Name,
		v.Visitor_Family, r.Factor_ID, r.Factor_ReferID, r.Factor_CustomerID, r.Factor_USID, r.Factor_VisitorPercent, r.Factor_VisitorAmount, r.Factor_FactorDate,
		r.Factor_Description, r.Factor_AccountDocID, r.Factor_FactorNum, r.Factor_EditID, r.Factor_TotalAmount, r.Factor_RequestNumber, r.Factor_DateSet,
		r.Factor_RecycleDateSet
	FROM dbo.ReportEditFactorRows(0, @myUsers, @myCustomerID, @myVisitorID, @myProductID, @myFromDate, @myToDate, @myFromNumber, @myToNumber, @myFromtime, @myToTime) r
	LEFT JOIN dbo.Customer cu ON cu.Customer_ID = r.Factor_CustomerID
	LEFT JOIN dbo.Visitor v ON v.Visitor_Id = r.Factor_VisitorID
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR r.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [RowNum], [Customer_Name], [Customer_family], [Customer_CustomerCode], [Customer_Coding], [Customer_Remained], [Factor_VisitorID], [Visitor_Name], [Visitor_Family], [Factor_ID], [Factor_ReferID], [Factor_CustomerID], [Factor_USID], [Factor_VisitorPercent], [Factor_VisitorAmount], [Factor_FactorDate], [Factor_Description], [Factor_AccountDocID], [Factor_FactorNum], [Factor_EditID], [Factor_TotalAmount], [Factor_RequestNumber], [Factor_DateSet], [Factor_RecycleDateSet] FROM @Result ORDER BY [RowNum];
END
GO

-- How many invoices sp_ReportEditFactor pages through, and their total.
CREATE OR ALTER PROCEDURE dbo.sp_ReportEditFactorRowCount
	@myUSID INT,
	@myUsers INT,
	@myCustomerID INT,
	@myVisitorID INT,
	@myProductID INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromNumber INT,
	@myToNumber INT,
	@myFromtime TIME,
	@myToTime TIME
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[CountAllRow] INT NULL,
		[TotalAmountAll] MONEY NULL
	);
	INSERT INTO @Result ([CountAllRow], [TotalAmountAll])
	SELECT COUNT(*), SUM(r.Factor_TotalAmount) FROM dbo.ReportEditFactorRows(0, @myUsers, @myCustomerID, @myVisitorID, @myProductID, @myFromDate, @myToDate,
		@myFromNumber, @myToNumber, @myFromtime, @myToTime) r;
	SELECT [CountAllRow], [TotalAmountAll] FROM @Result;
END
GO

-- One page of the edited moves between stores (dbo.ReportEditFactorRows, refer 38) with their
-- item count.
CREATE OR ALTER PROCEDURE dbo.sp_ReportEditHavale
	@myUSID INT,
	@myUsers INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromNumber INT,
	@myToNumber INT,
	@myFromtime TIME,
	@myToTime TIME,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowNum] BIGINT NULL,
		[Factor_ID] INT NOT NULL,
		[Factor_ReferID] INT NULL,
		[Factor_CustomerID] INT NULL,
		[Factor_USID] INT NULL,
		[Factor_FactorDate] DATETIME NULL,
		[Factor_Description] NVARCHAR(MAX) NULL,
		[Factor_AccountDocID] INT NULL,
		[Factor_FactorNum] MONEY NULL,
		[Factor_EditID] INT NULL,
		[Factor_TotalAmount] MONEY NULL,
		[Factor_RequestNumber] DECIMAL(18,0) NULL,
		[Factor_DateSet] DATETIME NULL,
		[Factor_RecycleDateSet] DATETIME NULL,
		[Factor_RecycleUSID] INT NULL,
		[totalCount] MONEY NULL
	);
	INSERT INTO @Result ([RowNum], [Factor_ID], [Factor_ReferID], [Factor_CustomerID], [Factor_USID], [Factor_FactorDate], [Factor_Description], [Factor_AccountDocID], [Factor_FactorNum], [Factor_EditID], [Factor_TotalAmount], [Factor_RequestNumber], [Factor_DateSet], [Factor_RecycleDateSet], [Factor_RecycleUSID], [totalCount])
	SELECT r.RowNum, r.Factor_ID, r.Factor_ReferID, r.Factor_CustomerID, r.Factor_USID, r.Factor_FactorDate, r.Factor_Description, r.Factor_AccountDocID,
		r.Factor_FactorNum, r.Factor_EditID, r.Factor_TotalAmount, r.Factor_RequestNumber, r.Factor_DateSet, r.Factor_RecycleDateSet, r.Factor_RecycleUSID,
		(SELECT SUM(fd.FactorDetail_Count) FROM dbo.FactorDetail fd WHERE fd.FactorDetail_FactorID = r.Factor_ID)
	FROM dbo.ReportEditFactorRows(1, @myUsers, NULL, NULL, NULL, @myFromDate, @myToDate, @myFromNumber, @myToNumber, @myFromtime, @myToTime) r
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR r.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [RowNum], [Factor_ID], [Factor_ReferID], [Factor_CustomerID], [Factor_USID], [Factor_FactorDate], [Factor_Description], [Factor_AccountDocID], [Factor_FactorNum], [Factor_EditID], [Factor_TotalAmount], [Factor_RequestNumber], [Factor_DateSet], [Factor_RecycleDateSet], [Factor_RecycleUSID], [totalCount] FROM @Result ORDER BY [RowNum];
END
GO

-- How many moves sp_ReportEditHavale pages through.
CREATE OR ALTER PROCEDURE dbo.sp_ReportEditHavaleRowCount
	@myUSID INT,
	@myUsers INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromNumber INT,
	@myToNumber INT,
	@myFromtime TIME,
	@myToTime TIME
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[CountAllRow] INT NULL
	);
	INSERT INTO @Result ([CountAllRow])
	SELECT COUNT(*) FROM dbo.ReportEditFactorRows(1, @myUsers, NULL, NULL, NULL, @myFromDate, @myToDate, @myFromNumber, @myToNumber, @myFromtime, @myToTime) r;
	SELECT [CountAllRow] FROM @Result;
END
GO

-- One page of the edited receipts and payments (dbo.ReportEditRecievePayRows) with their total,
-- person and visitor.
CREATE OR ALTER PROCEDURE dbo.sp_ReportEditRecievePay
	@myUSID INT,
	@myUsers INT,
	@myCustomerID INT,
	@myVisitorID INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromNumber INT,
	@myToNumber INT,
	@myFromtime TIME,
	@myToTime TIME,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowNum] BIGINT NULL,
		[totalAmount] MONEY NULL,
		[Customer_Name] NVARCHAR(MAX) NULL,
		[Customer_family] NVARCHAR(MAX) NULL,
		[Customer_CustomerCode] BIGINT NULL,
		[Customer_Coding] BIGINT NULL,
		[RecivePayment_VisitorID] INT NULL,
		[Visitor_Name] NVARCHAR(MAX) NULL,
		[Visitor_Family] NVARCHAR(MAX) NULL,
		[RecivePayment_ID] INT NOT NULL,
		[RecivePayment_ReferID] INT NULL,
		[RecivePayment_CustomerID] INT NULL,
		[RecivePayment_USID] INT NULL,
		[RecivePayment_Date] DATETIME NULL,
		[RecivePayment_Description] NVARCHAR(MAX) NULL,
		[RecivePayment_AccountDoc_ID] INT NULL,
		[RecivePayment_FishID] MONEY NULL,
		[RecivePayment_EditID] INT NULL,
		[RecivePayment_RequestNumber] DECIMAL(18,0) NULL,
		[RecivePayment_DateSet] DATETIME NULL,
		[RecivePayment_RecycleDateSet] DATETIME NULL
	);
	INSERT INTO @Result ([RowNum], [totalAmount], [Customer_Name], [Customer_family], [Customer_CustomerCode], [Customer_Coding], [RecivePayment_VisitorID], [Visitor_Name], [Visitor_Family], [RecivePayment_ID], [RecivePayment_ReferID], [RecivePayment_CustomerID], [RecivePayment_USID], [RecivePayment_Date], [RecivePayment_Description], [RecivePayment_AccountDoc_ID], [RecivePayment_FishID], [RecivePayment_EditID], [RecivePayment_RequestNumber], [RecivePayment_DateSet], [RecivePayment_RecycleDateSet])
	SELECT r.RowNum, (SELECT SUM(d.RecivePaymentDetail_Amount) FROM dbo.RecivePaymentDetail d WHERE d.RecivePaymentDetail_RecivePaymentID = r.RecivePayment_ID),
		cu.Customer_Name, cu.Customer_family, cu.Customer_CustomerCode, cu.Customer_Coding, r.RecivePayment_VisitorID, v.Visitor_Name, v.Visitor_Family,
		r.RecivePayment_ID, r.RecivePayment_ReferID, r.RecivePayment_CustomerID, r.RecivePayment_USID, r.RecivePayment_Date, r.RecivePayment_Description,
		r.RecivePayment_AccountDoc_ID, r.RecivePayment_FishID, r.RecivePayment_EditID, r.RecivePayment_RequestNumber, r.RecivePayment_DateSet,
		r.RecivePayment_RecycleDateSet
	FROM dbo.ReportEditRecievePayRows(@myUsers, @myCustomerID, @myVisitorID, @myFromDate, @myToDate, @myFromNumber, @myToNumber, @myFromtime, @myToTime) r
	LEFT JOIN dbo.Customer cu ON cu.Customer_ID = r.RecivePayment_CustomerID
	LEFT JOIN dbo.Visitor v ON v.Visitor_Id = r.RecivePayment_VisitorID
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR r.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [RowNum], [totalAmount], [Customer_Name], [Customer_family], [Customer_CustomerCode], [Customer_Coding], [RecivePayment_VisitorID], [Visitor_Name], [Visitor_Family], [RecivePayment_ID], [RecivePayment_ReferID], [RecivePayment_CustomerID], [RecivePayment_USID], [RecivePayment_Date], [RecivePayment_Description], [RecivePayment_AccountDoc_ID], [RecivePayment_FishID], [RecivePayment_EditID], [RecivePayment_RequestNumber], [RecivePayment_DateSet], [RecivePayment_RecycleDateSet] FROM @Result ORDER BY [RowNum];
END
GO

-- How many receipts and payments sp_ReportEditRecievePay pages through.
CREATE OR ALTER PROCEDURE dbo.sp_ReportEditRecievePayRowCount
	@myUSID INT,
	@myUsers INT,
	@myCustomerID INT,
	@myVisitorID INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromNumber INT,
	@myToNumber INT,
	@myFromtime TIME,
	@myToTime TIME
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[CountAllRow] INT NULL
	);
	INSERT INTO @Result ([CountAllRow])
	SELECT COUNT(*) FROM dbo.ReportEditRecievePayRows(@myUsers, @myCustomerID, @myVisitorID, @myFromDate, @myToDate, @myFromNumber, @myToNumber, @myFromtime, @myToTime) r;
	SELECT [CountAllRow] FROM @Result;
END
GO

-- Customers' cheques returned to them (their live return operation, refer 26), of a known
-- person: by person,
-- serial, back number and return date, numbered newest first.
CREATE OR ALTER FUNCTION dbo.ReturnChequeRows(@myCustomerID INT, @mySerial NVARCHAR(MAX), @myBackNumber NVARCHAR(MAX), @myFromDate DATE, @myToDate DATE)
RETURNS TABLE
AS
RETURN
	SELECT c.Check_ID, cp.CheckPerformance_BankID, cp.CheckPerformance_PerformanceDate,
		ROW_NUMBER() OVER (ORDER BY cp.CheckPerformance_PerformanceDate DESC, c.Check_ID DESC) AS RowNum
	FROM dbo.[Check] c
	CROSS APPLY (SELECT TOP 1 p.CheckPerformance_BankID, p.CheckPerformance_PerformanceDate FROM dbo.CheckPerformance p
		WHERE p.CheckPerformance_CheckID = c.Check_ID AND p.CheckPerformance_ReferID = 26 AND ISNULL(p.CheckPerformance_Recycle, 0) = 0
		ORDER BY p.CheckPerformance_PerformanceDate DESC, p.CheckPerformance_ID DESC) cp
	INNER JOIN dbo.Customer k ON k.Customer_ID = c.Check_CustomerID
	WHERE ISNULL(c.Check_Recycle, 0) = 0 AND c.Check_ReferID = 26
		AND (@myCustomerID IS NULL OR c.Check_CustomerID = @myCustomerID)
		AND (ISNULL(@mySerial, '') = '' OR c.Check_SerialID = @mySerial)
		AND (ISNULL(@myBackNumber, '') = '' OR c.Check_RowID = @myBackNumber)
		AND (@myFromDate IS NULL OR CAST(cp.CheckPerformance_PerformanceDate AS DATE) >= @myFromDate)
		AND (@myToDate IS NULL OR CAST(cp.CheckPerformance_PerformanceDate AS DATE) <= @myToDate);
GO

-- The live invoices' lines the sale/buy detail report filters (user, person, dates, numbers,
-- times, visitor, refer, product, product group, parent product code, taxed (1) or untaxed (0)
-- lines, accounting document type), numbered by date with the running total of their amounts.
CREATE OR ALTER FUNCTION dbo.SaleBuyDetailRows(@myUsers INT, @myCustomerID INT, @myFromDate DATE, @myToDate DATE, @myFromNumber INT, @myToNumber INT, @myFromtime TIME,
	@myToTime TIME, @myVisitorID INT, @myReferID INT, @myProductID INT, @myProductGroupID INT, @myProductParentCode NVARCHAR(18), @myAvarezMalitCheck INT,
	@myDocumentTypeID INT)
RETURNS TABLE
AS
RETURN
	SELECT fd.FactorDetail_ID, fd.FactorDetail_TotalAmount,
		ROW_NUMBER() OVER (ORDER BY f.Factor_FactorDate, f.Factor_FactorNum, f.Factor_ID, fd.FactorDetail_ID) AS RowNum,
		SUM(ISNULL(fd.FactorDetail_TotalAmount, 0)) OVER (ORDER BY f.Factor_FactorDate, f.Factor_FactorNum, f.Factor_ID, fd.FactorDetail_ID ROWS UNBOUNDED PRECEDING) AS RemainRunningTotal
	FROM dbo.FactorDetail fd
	INNER JOIN dbo.Factor f ON f.Factor_ID = fd.FactorDetail_FactorID
	LEFT JOIN dbo.Product p ON p.Product_ID = fd.FactorDetail_ProductID
	WHERE ISNULL(f.Factor_Recycle, 0) = 0
		AND (@myUsers IS NULL OR f.Factor_USID = @myUsers)
		AND (@myCustomerID IS NULL OR f.Factor_CustomerID = @myCustomerID)
		AND (@myFromDate IS NULL OR CAST(f.Factor_FactorDate AS DATE) >= @myFromDate)
		AND (@myToDate IS NULL OR CAST(f.Factor_FactorDate AS DATE) <= @myToDate)
		AND (@myFromNumber IS NULL OR f.Factor_FactorNum >= @myFromNumber)
		AND (@myToNumber IS NULL OR f.Factor_FactorNum <= @myToNumber)
		AND (@myFromtime IS NULL OR CAST(f.Factor_DateSet AS TIME) >= @myFromtime)
		AND (@myToTime IS NULL OR CAST(f.Factor_DateSet AS TIME) <= @myToTime)
		AND (@myVisitorID IS NULL OR f.Factor_VisitorID = @myVisitorID)
		AND (@myReferID IS NULL OR f.Factor_ReferID = @myReferID)
		AND (@myProductID IS NULL OR fd.FactorDetail_ProductID = @myProductID)
		AND (@myProductGroupID IS NULL OR p.Product_GroupID = @myProductGroupID)
		AND (ISNULL(@myProductParentCode, '') = '' OR CAST(p.Product_ParentCode AS NVARCHAR(18)) = @myProductParentCode)
		AND (@myAvarezMalitCheck IS NULL OR (@myAvarezMalitCheck = 1 AND fd.FactorDetail_TaxAmount > 0)
			OR (@myAvarezMalitCheck = 0 AND ISNULL(fd.FactorDetail_TaxAmount, 0) = 0))
		AND (@myDocumentTypeID IS NULL OR EXISTS (SELECT 1 FROM dbo.AccountingDocument ad
			WHERE ad.AccountingDocument_ID = f.Factor_AccountDocID AND ad.AccountingDocument_DocumentType = @myDocumentTypeID));
GO

-- One page of dbo.ReturnChequeRows with the cheque, its owner and bank.
CREATE OR ALTER PROCEDURE dbo.sp_ReturnChequeDocument
	@myUSID INT,
	@myCustomerID INT,
	@mySerial NVARCHAR(MAX),
	@myBackNumber NVARCHAR(MAX),
	@myFromDate DATE,
	@myToDate DATE,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Customer_Address] NVARCHAR(MAX) NULL,
		[Check_checking] NVARCHAR(MAX) NULL,
		[Check_AllBankID] INT NULL,
		[Check_Amount] MONEY NULL,
		[Check_BranchName] NVARCHAR(MAX) NULL,
		[Check_CalendarDate] DATE NULL,
		[Check_CurrencyID] INT NULL,
		[Check_CurrencyPrice] MONEY NULL,
		[Check_CustomerID] INT NULL,
		[Check_DeliveryDate] DATE NULL,
		[Check_Recipient] INT NULL,
		[Check_ID] INT NOT NULL,
		[Check_ReturnsDate] DATE NULL,
		[Check_ReferID] INT NULL,
		[Check_RowID] NVARCHAR(MAX) NULL,
		[Check_SerialID] NVARCHAR(MAX) NULL,
		[CheckPerformance_BankID] INT NULL,
		[CheckPerformance_PerformanceDate] DATETIME NULL,
		[Customer_family] NVARCHAR(MAX) NULL,
		[Customer_Name] NVARCHAR(MAX) NULL,
		[Customer_ID] INT NOT NULL,
		[Customer_CustomerCode] BIGINT NULL,
		[AllBank_Name] NVARCHAR(MAX) NULL,
		[RowNum] BIGINT NULL
	);
	INSERT INTO @Result ([Customer_Address], [Check_checking], [Check_AllBankID], [Check_Amount], [Check_BranchName], [Check_CalendarDate], [Check_CurrencyID], [Check_CurrencyPrice], [Check_CustomerID], [Check_DeliveryDate], [Check_Recipient], [Check_ID], [Check_ReturnsDate], [Check_ReferID], [Check_RowID], [Check_SerialID], [CheckPerformance_BankID], [CheckPerformance_PerformanceDate], [Customer_family], [Customer_Name], [Customer_ID], [Customer_CustomerCode], [AllBank_Name], [RowNum])
	SELECT cu.Customer_Address, c.Check_checking, c.Check_AllBankID, c.Check_Amount, c.Check_BranchName, c.Check_CalendarDate, c.Check_CurrencyID,
		c.Check_CurrencyPrice, c.Check_CustomerID, c.Check_DeliveryDate, c.Check_Recipient, c.Check_ID, c.Check_ReturnsDate, c.Check_ReferID, c.Check_RowID,
		c.Check_SerialID, r.CheckPerformance_BankID, r.CheckPerformance_PerformanceDate, cu.Customer_family, cu.Customer_Name, cu.Customer_ID,
		cu.Customer_CustomerCode, ab.AllBank_Name, r.RowNum
	FROM dbo.ReturnChequeRows(@myCustomerID, @mySerial, @myBackNumber, @myFromDate, @myToDate) r
	INNER JOIN dbo.[Check] c ON c.Check_ID = r.Check_ID
	INNER JOIN dbo.Customer cu ON cu.Customer_ID = c.Check_CustomerID
	LEFT JOIN dbo.AllBank ab ON ab.AllBank_ID = c.Check_AllBankID
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR r.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [Customer_Address], [Check_checking], [Check_AllBankID], [Check_Amount], [Check_BranchName], [Check_CalendarDate], [Check_CurrencyID], [Check_CurrencyPrice], [Check_CustomerID], [Check_DeliveryDate], [Check_Recipient], [Check_ID], [Check_ReturnsDate], [Check_ReferID], [Check_RowID], [Check_SerialID], [CheckPerformance_BankID], [CheckPerformance_PerformanceDate], [Customer_family], [Customer_Name], [Customer_ID], [Customer_CustomerCode], [AllBank_Name], [RowNum] FROM @Result ORDER BY [RowNum];
END
GO

-- How many cheques sp_ReturnChequeDocument pages through (same filters).
CREATE OR ALTER PROCEDURE dbo.sp_ReturnChequeDocumentRowCount
	@myUSID INT,
	@myCustomerID INT,
	@mySerial NVARCHAR(MAX),
	@myBackNumber NVARCHAR(MAX),
	@myFromDate DATE,
	@myToDate DATE
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[AllRowCount] INT NULL
	);
	INSERT INTO @Result ([AllRowCount])
	SELECT COUNT(*) FROM dbo.ReturnChequeRows(@myCustomerID, @mySerial, @myBackNumber, @myFromDate, @myToDate) r;
	SELECT [AllRowCount] FROM @Result;
END
GO

-- A day's live invoices of one refer (sale 2, buy 1...) and of its returns (the refer 30 above:
-- 32, 31) by user and dates: their totals and the net.
CREATE OR ALTER PROCEDURE dbo.sp_SaleBuyAggregate
	@myUSID INT,
	@myUsers INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myReferID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[OperationDate] DATE NULL,
		[sum_sale] MONEY NULL,
		[sum__return_sale] MONEY NULL,
		[net_price] MONEY NULL
	);
	INSERT INTO @Result ([OperationDate], [sum_sale], [sum__return_sale], [net_price])
	SELECT CAST(f.Factor_FactorDate AS DATE),
		SUM(CASE WHEN f.Factor_ReferID = @myReferID THEN ISNULL(f.Factor_TotalAmount, 0) ELSE 0 END),
		SUM(CASE WHEN f.Factor_ReferID = @myReferID + 30 THEN ISNULL(f.Factor_TotalAmount, 0) ELSE 0 END),
		SUM(CASE WHEN f.Factor_ReferID = @myReferID THEN ISNULL(f.Factor_TotalAmount, 0) ELSE -ISNULL(f.Factor_TotalAmount, 0) END)
	FROM dbo.Factor f
	WHERE ISNULL(f.Factor_Recycle, 0) = 0 AND f.Factor_ReferID IN (@myReferID, @myReferID + 30)
		AND (@myUsers IS NULL OR f.Factor_USID = @myUsers)
		AND (@myFromDate IS NULL OR CAST(f.Factor_FactorDate AS DATE) >= @myFromDate)
		AND (@myToDate IS NULL OR CAST(f.Factor_FactorDate AS DATE) <= @myToDate)
	GROUP BY CAST(f.Factor_FactorDate AS DATE);
	SELECT [OperationDate], [sum_sale], [sum__return_sale], [net_price] FROM @Result ORDER BY [OperationDate];
END
GO

-- One page of the invoice lines of dbo.SaleBuyDetailRows with product, unit, store, person,
-- person group, casual buyer (OtherCustomer), visitor, document type and attribute values.
CREATE OR ALTER PROCEDURE dbo.sp_SaleBuyDetail
	@myUSID INT,
	@myUsers INT,
	@myCustomerID INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromNumber INT,
	@myToNumber INT,
	@myFromtime TIME,
	@myToTime TIME,
	@myVisitorID INT,
	@myReferID INT,
	@myProductID INT,
	@myProductGroupID INT,
	@myProductParentCode NVARCHAR(18),
	@myAvarezMalitCheck INT,
	@myDocumentTypeID INT,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[OtherCustomer_CustomerAddress] NVARCHAR(MAX) NULL,
		[OtherCustomer_CustomerMobile] NVARCHAR(MAX) NULL,
		[OtherCustomer_CustomerTell] NVARCHAR(MAX) NULL,
		[OtherCustomer_CustomerName] NVARCHAR(MAX) NOT NULL,
		[Product_Type] INT NULL,
		[Product_MinimumValue] DECIMAL(18,2) NOT NULL,
		[Product_ShortName] NVARCHAR(MAX) NULL,
		[Product_PrimerySerial] NVARCHAR(MAX) NULL,
		[FactorDetail_RowStore] NVARCHAR(50) NULL,
		[FactorDetail_HavaleStore] NVARCHAR(50) NULL,
		[AttributeVlue_StringValue] NVARCHAR(MAX) NULL,
		[CustomerGroup_title] NVARCHAR(MAX) NULL,
		[Customer_National_Code] NVARCHAR(MAX) NULL,
		[Customer_Tell] NVARCHAR(MAX) NULL,
		[Customer_Mobile] NVARCHAR(MAX) NULL,
		[Customer_Address] NVARCHAR(MAX) NULL,
		[DocumentType_Title] NVARCHAR(MAX) NULL,
		[FactorDetail_Count] MONEY NULL,
		[FactorDetail_CurrencyPrice] INT NULL,
		[FactorDetail_CurrencyID] INT NULL,
		[FactorDetail_FeeAmount] MONEY NULL,
		[Visitor_Family] NVARCHAR(MAX) NULL,
		[Visitor_Name] NVARCHAR(MAX) NULL,
		[RemainRunningTotal] MONEY NULL,
		[Storage_Name] NVARCHAR(MAX) NULL,
		[FactorDetail_ExpireDate] DATE NULL,
		[Factor_FactorDate] DATETIME NULL,
		[Unit_Unit] NVARCHAR(MAX) NULL,
		[FactorDetail_DuesPercent] FLOAT NULL,
		[FactorDetail_DuesAmount] MONEY NULL,
		[FactorDetail_TaxPercent] FLOAT NULL,
		[FactorDetail_TaxAmount] MONEY NULL,
		[FactorDetail_Description] NVARCHAR(MAX) NULL,
		[FactorDetail_TotalAmount] MONEY NULL,
		[FactorDetail_ClearingDuration] FLOAT NULL,
		[FactorDetail_DiscountPercent12] FLOAT NULL,
		[FactorDetail_DiscountAmount12] MONEY NULL,
		[FactorDetail_DiscountAmount1] MONEY NULL,
		[FactorDetail_DiscountPercent1] FLOAT NULL,
		[FactorDetail_TotalCurrencyAmount] MONEY NULL,
		[Factor_VisitorPercent] FLOAT NULL,
		[Factor_VisitorAmount] MONEY NULL,
		[FactorDetail_StoreID] INT NULL,
		[FactorDetail_ReferFactoDetailID] INT NULL,
		[Product_Name] NVARCHAR(MAX) NULL,
		[Product_ID] INT NOT NULL,
		[Product_Code] BIGINT NULL,
		[FactorDetail_ID] INT NOT NULL,
		[Factor_ID] INT NULL,
		[Factor_FactorNum] MONEY NULL,
		[Customer_family] NVARCHAR(MAX) NULL,
		[Customer_Name] NVARCHAR(MAX) NULL,
		[Customer_Postal_Code] NVARCHAR(MAX) NULL,
		[RowNum] BIGINT NOT NULL,
		[Customer_Coding] BIGINT NULL,
		[Customer_CustomerCode] BIGINT NULL
	);
	INSERT INTO @Result ([OtherCustomer_CustomerAddress], [OtherCustomer_CustomerMobile], [OtherCustomer_CustomerTell], [OtherCustomer_CustomerName], [Product_Type], [Product_MinimumValue], [Product_ShortName], [Product_PrimerySerial], [FactorDetail_RowStore], [FactorDetail_HavaleStore], [AttributeVlue_StringValue], [CustomerGroup_title], [Customer_National_Code], [Customer_Tell], [Customer_Mobile], [Customer_Address], [DocumentType_Title], [FactorDetail_Count], [FactorDetail_CurrencyPrice], [FactorDetail_CurrencyID], [FactorDetail_FeeAmount], [Visitor_Family], [Visitor_Name], [RemainRunningTotal], [Storage_Name], [FactorDetail_ExpireDate], [Factor_FactorDate], [Unit_Unit], [FactorDetail_DuesPercent], [FactorDetail_DuesAmount], [FactorDetail_TaxPercent], [FactorDetail_TaxAmount], [FactorDetail_Description], [FactorDetail_TotalAmount], [FactorDetail_ClearingDuration], [FactorDetail_DiscountPercent12], [FactorDetail_DiscountAmount12], [FactorDetail_DiscountAmount1], [FactorDetail_DiscountPercent1], [FactorDetail_TotalCurrencyAmount], [Factor_VisitorPercent], [Factor_VisitorAmount], [FactorDetail_StoreID], [FactorDetail_ReferFactoDetailID], [Product_Name], [Product_ID], [Product_Code], [FactorDetail_ID], [Factor_ID], [Factor_FactorNum], [Customer_family], [Customer_Name], [Customer_Postal_Code], [RowNum], [Customer_Coding], [Customer_CustomerCode])
	SELECT oc.OtherCustomer_CustomerAddress, oc.OtherCustomer_CustomerMobile, oc.OtherCustomer_CustomerTell, ISNULL(oc.OtherCustomer_CustomerName, N''),
		p.Product_Type, ISNULL(p.Product_MinimumValue, 0), p.Product_ShortName, p.Product_PrimerySerial, fd.FactorDetail_RowStore, fd.FactorDetail_HavaleStore,
		STUFF((SELECT N', ' + av.AttributeVlue_StringValue FROM dbo.FactorDetailAttribute fa INNER JOIN dbo.AttributeValue av ON av.AttributeVlue_ID = fa.FactorDetailAttribute_AttributeValueID
			WHERE fa.FactorDetailAttribute_FacrorDetailID = r.FactorDetail_ID AND ISNULL(fa.FactorDetailAttribute_Recycle, 0) = 0 FOR XML PATH(''), TYPE).value('.', 'NVARCHAR(MAX)'), 1, 2, N''),
		cg.CustomerGroup_Title, cu.Customer_National_Code, cu.Customer_Tell, cu.Customer_Mobile, cu.Customer_Address, dt.DocumentType_Title,
		fd.FactorDetail_Count, CAST(fd.FactorDetail_CurrencyPrice AS INT), fd.FactorDetail_CurrencyID, fd.FactorDetail_FeeAmount, v.Visitor_Family,
		v.Visitor_Name, r.RemainRunningTotal, s.Storage_Name, fd.FactorDetail_ExpireDate, f.Factor_FactorDate, u.Unit_Unit, fd.FactorDetail_DuesPercent,
		fd.FactorDetail_DuesAmount, fd.FactorDetail_TaxPercent, fd.FactorDetail_TaxAmount, fd.FactorDetail_Description, fd.FactorDetail_TotalAmount,
		fd.FactorDetail_ClearingDuration, fd.FactorDetail_DiscountPercent12, fd.FactorDetail_DiscountAmount12, fd.FactorDetail_DiscountAmount1,
		fd.FactorDetail_DiscountPercent1, fd.FactorDetail_TotalCurrencyAmount, f.Factor_VisitorPercent, f.Factor_VisitorAmount, fd.FactorDetail_StoreID,
		fd.FactorDetail_ReferFactoDetailID, p.Product_Name, p.Product_ID, p.Product_Code, fd.FactorDetail_ID, f.Factor_ID, f.Factor_FactorNum,
		cu.Customer_family, cu.Customer_Name, cu.Customer_Postal_Code, r.RowNum, cu.Customer_Coding, cu.Customer_CustomerCode
	FROM dbo.SaleBuyDetailRows(@myUsers, @myCustomerID, @myFromDate, @myToDate, @myFromNumber, @myToNumber, @myFromtime, @myToTime, @myVisitorID, @myReferID,
		@myProductID, @myProductGroupID, @myProductParentCode, @myAvarezMalitCheck, @myDocumentTypeID) r
	INNER JOIN dbo.FactorDetail fd ON fd.FactorDetail_ID = r.FactorDetail_ID
	INNER JOIN dbo.Factor f ON f.Factor_ID = fd.FactorDetail_FactorID
	LEFT JOIN dbo.Product p ON p.Product_ID = fd.FactorDetail_ProductID
	LEFT JOIN dbo.Unit u ON u.Unit_ID = fd.FactorDetail_ProductUnit
	LEFT JOIN dbo.Storage s ON s.Storage_ID = fd.FactorDetail_StoreID
	LEFT JOIN dbo.Customer cu ON cu.Customer_ID = f.Factor_CustomerID
	LEFT JOIN dbo.CustomerGroup cg ON cg.CustomerGroup_ID = cu.Customer_Group_ID
	LEFT JOIN dbo.Visitor v ON v.Visitor_Id = f.Factor_VisitorID
	LEFT JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = f.Factor_AccountDocID
	LEFT JOIN dbo.DocumentType dt ON dt.DocumentType_ID = d.AccountingDocument_DocumentType
	OUTER APPLY (SELECT TOP 1 o.* FROM dbo.OtherCustomer o WHERE o.OtherCustomer_FactorID = f.Factor_ID ORDER BY o.OtherCustomer_ID DESC) oc
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR r.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [OtherCustomer_CustomerAddress], [OtherCustomer_CustomerMobile], [OtherCustomer_CustomerTell], [OtherCustomer_CustomerName], [Product_Type], [Product_MinimumValue], [Product_ShortName], [Product_PrimerySerial], [FactorDetail_RowStore], [FactorDetail_HavaleStore], [AttributeVlue_StringValue], [CustomerGroup_title], [Customer_National_Code], [Customer_Tell], [Customer_Mobile], [Customer_Address], [DocumentType_Title], [FactorDetail_Count], [FactorDetail_CurrencyPrice], [FactorDetail_CurrencyID], [FactorDetail_FeeAmount], [Visitor_Family], [Visitor_Name], [RemainRunningTotal], [Storage_Name], [FactorDetail_ExpireDate], [Factor_FactorDate], [Unit_Unit], [FactorDetail_DuesPercent], [FactorDetail_DuesAmount], [FactorDetail_TaxPercent], [FactorDetail_TaxAmount], [FactorDetail_Description], [FactorDetail_TotalAmount], [FactorDetail_ClearingDuration], [FactorDetail_DiscountPercent12], [FactorDetail_DiscountAmount12], [FactorDetail_DiscountAmount1], [FactorDetail_DiscountPercent1], [FactorDetail_TotalCurrencyAmount], [Factor_VisitorPercent], [Factor_VisitorAmount], [FactorDetail_StoreID], [FactorDetail_ReferFactoDetailID], [Product_Name], [Product_ID], [Product_Code], [FactorDetail_ID], [Factor_ID], [Factor_FactorNum], [Customer_family], [Customer_Name], [Customer_Postal_Code], [RowNum], [Customer_Coding], [Customer_CustomerCode] FROM @Result ORDER BY [RowNum];
END
GO

-- Count and sums of sp_CustomerCardexDetail's lines over every page (the balance brought
-- forward is not counted; the caller adds its row).
CREATE PROCEDURE dbo.sp_CustomerCardexDetailRowCount
	@myUSID INT,
	@myCustomerID INT,
	@myCustomerCoding BIGINT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT,
	@myFloatID INT,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[CountAllRow] INT NULL,
		[DebtorAmount] MONEY NULL,
		[CreditorAmount] MONEY NULL
	);
	INSERT INTO @Result ([CountAllRow], [DebtorAmount], [CreditorAmount])
	SELECT COUNT(*), ISNULL(SUM(c.Debtor), 0), ISNULL(SUM(c.Creditor), 0)
	FROM dbo.CustomerCardexRows(@myCustomerID, @myCustomerCoding, @myFromDate, @myToDate, @myFromtime, @myToTime, @myReferID, @myFloatID) c;
	SELECT [CountAllRow], [DebtorAmount], [CreditorAmount] FROM @Result;
END
GO

-- How many rows sp_PrintNumerator pages through (same filters).
CREATE PROCEDURE dbo.sp_PrintNumeratorRowCount
	@myUSID INT,
	@myUserCreate INT,
	@myUserPrint INT,
	@myProductID INT,
	@myDateCreate DATE,
	@myDatePrint DATE,
	@myNumerator BIGINT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowCountAll] INT NULL
	);
	INSERT INTO @Result ([RowCountAll])
	SELECT COUNT(*) FROM dbo.PrintNumeratorRows(@myUserCreate, @myUserPrint, @myProductID, @myDateCreate, @myDatePrint, @myNumerator) n;
	SELECT [RowCountAll] FROM @Result;
END
GO

-- A person's ledger for the person cardex (GetCustomerCardex): the live accounting lines of
-- the person (with @myParentCustomer, of the persons under that customer code too) on the
-- account @myCustomerCoding and its sub-accounts, of the documents whose refer is in
-- @myIdInSide (comma separated) and the user, dates, times and refer given, valued in base
-- currency, numbered by date with the running balance.
CREATE FUNCTION dbo.CustomerCardexHeaderRows(@myUsers INT, @myCustomerCoding BIGINT, @mycustomer_ID INT, @myParentCustomer BIGINT,
	@myIdInSide NVARCHAR(100), @myFromDate DATE, @myToDate DATE, @myFromtime TIME, @myToTime TIME, @myReferID INT)
RETURNS TABLE
AS
RETURN
	WITH lines AS (
		SELECT d.AccountingDocument_DateDoc, d.AccountingDocument_Description, d.AccountingDocument_IDCode, d.AccountingDocument_ID, d.AccountingDocument_Number,
			d.AccountingDocument_BillNumber, d.AccountingDocument_ReferID, d.AccountingDocument_DateSet, dd.AccountingDocDetail_ID, dd.AccountingDocDetail_Row,
			dd.AccountingDocDetail_Description, dd.AccountingDocDetail_CurrencyID, dd.AccountingDocDetail_CurrencyPrice, dd.AccountingDocDetail_floatCodeID,
			dd.AccountingDocDetail_DebtorAmount, dd.AccountingDocDetail_CreditorAmount,
			ISNULL(dd.AccountingDocDetail_DebtorAmount, 0) * CASE WHEN dd.AccountingDocDetail_CurrencyID > 1 THEN ISNULL(dd.AccountingDocDetail_CurrencyPrice, 1) ELSE 1 END AS DebtorAmount,
			ISNULL(dd.AccountingDocDetail_CreditorAmount, 0) * CASE WHEN dd.AccountingDocDetail_CurrencyID > 1 THEN ISNULL(dd.AccountingDocDetail_CurrencyPrice, 1) ELSE 1 END AS CreditorAmount
		FROM dbo.AccountingDocDetail dd
		INNER JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = dd.AccountingDocDetail_AccDocumentID
		WHERE ISNULL(d.AccountingDocument_Recycle, 0) = 0
			AND (@mycustomer_ID IS NULL OR dd.AccountingDocDetail_Customer_ID = @mycustomer_ID
				OR (@myParentCustomer IS NOT NULL AND dd.AccountingDocDetail_Customer_ID IN (SELECT k.Customer_ID FROM dbo.Customer k WHERE k.Customer_ParentNum = @myParentCustomer)))
			AND (@myCustomerCoding IS NULL OR CAST(dd.AccountingDocDetail_Coding AS VARCHAR(20)) LIKE CAST(@myCustomerCoding AS VARCHAR(20)) + '%')
			AND (ISNULL(@myIdInSide, '') = '' OR ',' + REPLACE(@myIdInSide, ' ', '') + ',' LIKE '%,' + CAST(d.AccountingDocument_ReferID AS VARCHAR(12)) + ',%')
			AND (@myUsers IS NULL OR d.AccountingDocument_USID = @myUsers)
			AND (@myFromDate IS NULL OR CAST(d.AccountingDocument_DateDoc AS DATE) >= @myFromDate)
			AND (@myToDate IS NULL OR CAST(d.AccountingDocument_DateDoc AS DATE) <= @myToDate)
			AND (@myFromtime IS NULL OR CAST(d.AccountingDocument_DateSet AS TIME) >= @myFromtime)
			AND (@myToTime IS NULL OR CAST(d.AccountingDocument_DateSet AS TIME) <= @myToTime)
			AND (@myReferID IS NULL OR d.AccountingDocument_ReferID = @myReferID)
	)
	SELECT l.*,
		ROW_NUMBER() OVER (ORDER BY l.AccountingDocument_DateDoc, l.AccountingDocument_Number, l.AccountingDocument_ID, l.AccountingDocDetail_Row, l.AccountingDocDetail_ID) AS RowNum,
		SUM(l.DebtorAmount - l.CreditorAmount) OVER (ORDER BY l.AccountingDocument_DateDoc, l.AccountingDocument_Number, l.AccountingDocument_ID,
			l.AccountingDocDetail_Row, l.AccountingDocDetail_ID ROWS UNBOUNDED PRECEDING) AS RemainRunningTotal
	FROM lines l;
GO

-- One page of dbo.CustomerCardexHeaderRows with refer, currency and float code titles.
CREATE PROCEDURE dbo.sp_CustomerCardex
	@myUSID INT,
	@myUsers INT,
	@myCustomerCoding BIGINT,
	@mycustomer_ID INT,
	@myParentCustomer BIGINT,
	@myIdInSide NVARCHAR(100),
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowNum] BIGINT NULL,
		[AccountingDocument_DateDoc] DATETIME NULL,
		[AccountingDocument_Description] NVARCHAR(MAX) NULL,
		[AccountingDocument_IDCode] MONEY NULL,
		[AccountingDocument_ID] INT NOT NULL,
		[CreditorAmount] MONEY NULL,
		[DebtorAmount] MONEY NULL,
		[AccountingDocument_Number] INT NULL,
		[AccountingDocument_BillNumber] MONEY NULL,
		[AccountingDocument_ReferID] INT NULL,
		[AccountingDocument_DateSet] DATETIME NULL,
		[RemainRunningTotal] MONEY NULL,
		[shortdesc] NVARCHAR(MAX) NULL,
		[longdesc] NVARCHAR(MAX) NULL,
		[CurrencyUnitTitle] NVARCHAR(MAX) NULL,
		[CurrencyPrice] MONEY NULL,
		[DocDetailDebtorAmount] MONEY NULL,
		[DocDetailCreditorAmount] MONEY NULL,
		[typeOperation] NVARCHAR(20) NULL,
		[floatCode_Title] NVARCHAR(MAX) NULL
	);
	INSERT INTO @Result ([RowNum], [AccountingDocument_DateDoc], [AccountingDocument_Description], [AccountingDocument_IDCode], [AccountingDocument_ID], [CreditorAmount], [DebtorAmount], [AccountingDocument_Number], [AccountingDocument_BillNumber], [AccountingDocument_ReferID], [AccountingDocument_DateSet], [RemainRunningTotal], [shortdesc], [longdesc], [CurrencyUnitTitle], [CurrencyPrice], [DocDetailDebtorAmount], [DocDetailCreditorAmount], [typeOperation], [floatCode_Title])
	SELECT c.RowNum, c.AccountingDocument_DateDoc, c.AccountingDocument_Description, c.AccountingDocument_IDCode, c.AccountingDocument_ID, c.CreditorAmount,
		c.DebtorAmount, c.AccountingDocument_Number, c.AccountingDocument_BillNumber, c.AccountingDocument_ReferID, c.AccountingDocument_DateSet,
		c.RemainRunningTotal, c.AccountingDocDetail_Description, c.AccountingDocument_Description, u.CurrencyUnit_Title, c.AccountingDocDetail_CurrencyPrice,
		c.AccountingDocDetail_DebtorAmount, c.AccountingDocDetail_CreditorAmount, LEFT(r.Refer_Name, 20), f.floatCode_Title
	FROM dbo.CustomerCardexHeaderRows(@myUsers, @myCustomerCoding, @mycustomer_ID, @myParentCustomer, @myIdInSide, @myFromDate, @myToDate, @myFromtime,
		@myToTime, @myReferID) c
	LEFT JOIN dbo.CurrencyUnit u ON u.CurrencyUnit_ID = c.AccountingDocDetail_CurrencyID
	LEFT JOIN dbo.Refer r ON r.Refer_ID = c.AccountingDocument_ReferID
	LEFT JOIN dbo.floatCode f ON f.ID = c.AccountingDocDetail_floatCodeID
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR c.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [RowNum], [AccountingDocument_DateDoc], [AccountingDocument_Description], [AccountingDocument_IDCode], [AccountingDocument_ID], [CreditorAmount], [DebtorAmount], [AccountingDocument_Number], [AccountingDocument_BillNumber], [AccountingDocument_ReferID], [AccountingDocument_DateSet], [RemainRunningTotal], [shortdesc], [longdesc], [CurrencyUnitTitle], [CurrencyPrice], [DocDetailDebtorAmount], [DocDetailCreditorAmount], [typeOperation], [floatCode_Title] FROM @Result ORDER BY [RowNum];
END
GO

-- How many lines sp_CustomerCardex pages through, in the unnamed column its result class maps.
CREATE OR ALTER PROCEDURE dbo.sp_CustomerCardexRowCount
	@myUSID INT,
	@myUsers INT,
	@myCustomerCoding BIGINT,
	@Mycustomer_ID INT,
	@myParentCustomer BIGINT,
	@myIdInSide NVARCHAR(100),
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	SELECT CAST(COUNT(*) AS INT)
	FROM dbo.CustomerCardexHeaderRows(@myUsers, @myCustomerCoding, @Mycustomer_ID, @myParentCustomer, @myIdInSide, @myFromDate, @myToDate, @myFromtime,
		@myToTime, @myReferID) c;
END
GO

-- A person's balance in base currency: their live accounting lines (on their account when
-- @myCustomerCoding is given).
CREATE PROCEDURE dbo.sp_CustomerRemainAmountAll
	@myCustomer_ID INT,
	@myCustomerCoding BIGINT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RemainAll] MONEY NULL
	);
	INSERT INTO @Result ([RemainAll])
	SELECT SUM((ISNULL(dd.AccountingDocDetail_DebtorAmount, 0) - ISNULL(dd.AccountingDocDetail_CreditorAmount, 0))
			* CASE WHEN dd.AccountingDocDetail_CurrencyID > 1 THEN ISNULL(dd.AccountingDocDetail_CurrencyPrice, 1) ELSE 1 END)
	FROM dbo.AccountingDocDetail dd
	INNER JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = dd.AccountingDocDetail_AccDocumentID
	WHERE ISNULL(d.AccountingDocument_Recycle, 0) = 0 AND dd.AccountingDocDetail_Customer_ID = @myCustomer_ID
		AND (@myCustomerCoding IS NULL OR dd.AccountingDocDetail_Coding = @myCustomerCoding);
	SELECT [RemainAll] FROM @Result;
END
GO

-- A person's last @TopCount live accounting lines (user, dates and times when given), newest
-- first.
CREATE PROCEDURE dbo.sp_CustomerAccountLastTop
	@USID INT,
	@Users INT,
	@Customer_ID INT,
	@FromDate DATE,
	@ToDate DATE,
	@Fromtime TIME,
	@ToTime TIME,
	@TopCount INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[AccountingDocument_DateDoc] DATETIME NULL,
		[AccountingDocDetail_DebtorAmount] MONEY NULL,
		[AccountingDocDetail_CreditorAmount] MONEY NULL,
		[AccountingDocDetail_Description] NVARCHAR(MAX) NULL,
		[AccountingDocument_IDCode] MONEY NULL,
		[AccountingDocument_ID] INT NOT NULL,
		[AccountingDocument_ReferID] INT NULL,
		[AccountingDocument_Number] INT NULL,
		[AccountingDocument_BillNumber] MONEY NULL
	);
	INSERT INTO @Result ([AccountingDocument_DateDoc], [AccountingDocDetail_DebtorAmount], [AccountingDocDetail_CreditorAmount], [AccountingDocDetail_Description], [AccountingDocument_IDCode], [AccountingDocument_ID], [AccountingDocument_ReferID], [AccountingDocument_Number], [AccountingDocument_BillNumber])
	SELECT TOP (ISNULL(@TopCount, 10)) d.AccountingDocument_DateDoc, dd.AccountingDocDetail_DebtorAmount, dd.AccountingDocDetail_CreditorAmount,
		dd.AccountingDocDetail_Description, d.AccountingDocument_IDCode, d.AccountingDocument_ID, d.AccountingDocument_ReferID, d.AccountingDocument_Number,
		d.AccountingDocument_BillNumber
	FROM dbo.AccountingDocDetail dd
	INNER JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = dd.AccountingDocDetail_AccDocumentID
	WHERE ISNULL(d.AccountingDocument_Recycle, 0) = 0 AND dd.AccountingDocDetail_Customer_ID = @Customer_ID
		AND (@Users IS NULL OR d.AccountingDocument_USID = @Users)
		AND (@FromDate IS NULL OR CAST(d.AccountingDocument_DateDoc AS DATE) >= @FromDate)
		AND (@ToDate IS NULL OR CAST(d.AccountingDocument_DateDoc AS DATE) <= @ToDate)
		AND (@Fromtime IS NULL OR CAST(d.AccountingDocument_DateSet AS TIME) >= @Fromtime)
		AND (@ToTime IS NULL OR CAST(d.AccountingDocument_DateSet AS TIME) <= @ToTime)
	ORDER BY d.AccountingDocument_DateDoc DESC, d.AccountingDocument_ID DESC, dd.AccountingDocDetail_ID DESC;
	SELECT [AccountingDocument_DateDoc], [AccountingDocDetail_DebtorAmount], [AccountingDocDetail_CreditorAmount], [AccountingDocDetail_Description], [AccountingDocument_IDCode], [AccountingDocument_ID], [AccountingDocument_ReferID], [AccountingDocument_Number], [AccountingDocument_BillNumber] FROM @Result ORDER BY [AccountingDocument_DateDoc] DESC, [AccountingDocument_ID] DESC;
END
GO

-- The live persons of the customer code range with their base-currency balance from their
-- live accounting lines in the dates, times, refer and float code given and their last
-- operation's date; a @myBed given (the callers send 0) asks for debtors only, a @myBes for
-- creditors only (both or neither: everyone); numbered by customer code.
CREATE OR ALTER FUNCTION dbo.CustomerAccountListRows(@myCustomerCodeFrom BIGINT, @myCustomerCodeTo BIGINT, @myFromDate DATE, @myToDate DATE,
	@myFromtime TIME, @myToTime TIME, @myReferID INT, @myBed INT, @myBes INT, @MyFloatCode INT)
RETURNS TABLE
AS
RETURN
	WITH sums AS (
		SELECT dd.AccountingDocDetail_Customer_ID,
			SUM((ISNULL(dd.AccountingDocDetail_DebtorAmount, 0) - ISNULL(dd.AccountingDocDetail_CreditorAmount, 0))
				* CASE WHEN dd.AccountingDocDetail_CurrencyID > 1 THEN ISNULL(dd.AccountingDocDetail_CurrencyPrice, 1) ELSE 1 END) AS Remain,
			MAX(d.AccountingDocument_DateDoc) AS LastOperation
		FROM dbo.AccountingDocDetail dd
		INNER JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = dd.AccountingDocDetail_AccDocumentID
		WHERE ISNULL(d.AccountingDocument_Recycle, 0) = 0 AND dd.AccountingDocDetail_Customer_ID IS NOT NULL
			AND (@myFromDate IS NULL OR CAST(d.AccountingDocument_DateDoc AS DATE) >= @myFromDate)
			AND (@myToDate IS NULL OR CAST(d.AccountingDocument_DateDoc AS DATE) <= @myToDate)
			AND (@myFromtime IS NULL OR CAST(d.AccountingDocument_DateSet AS TIME) >= @myFromtime)
			AND (@myToTime IS NULL OR CAST(d.AccountingDocument_DateSet AS TIME) <= @myToTime)
			AND (@myReferID IS NULL OR d.AccountingDocument_ReferID = @myReferID)
			AND (@MyFloatCode IS NULL OR dd.AccountingDocDetail_floatCodeID = @MyFloatCode)
		GROUP BY dd.AccountingDocDetail_Customer_ID
	)
	SELECT cu.Customer_ID, s.Remain, s.LastOperation, ROW_NUMBER() OVER (ORDER BY cu.Customer_CustomerCode, cu.Customer_ID) AS RowNum
	FROM dbo.Customer cu
	LEFT JOIN sums s ON s.AccountingDocDetail_Customer_ID = cu.Customer_ID
	WHERE ISNULL(cu.Customer_Recycle, 0) = 0
		AND (@myCustomerCodeFrom IS NULL OR cu.Customer_CustomerCode >= @myCustomerCodeFrom)
		AND (@myCustomerCodeTo IS NULL OR cu.Customer_CustomerCode <= @myCustomerCodeTo)
		AND ((@myBed IS NULL AND @myBes IS NULL) OR (@myBed IS NOT NULL AND @myBes IS NOT NULL)
			OR (@myBed IS NOT NULL AND s.Remain > 0) OR (@myBes IS NOT NULL AND s.Remain < 0));
GO

-- One page of dbo.CustomerAccountListRows with each person's details, account, group, type,
-- status, currency, region, city, visitor and parent person (Customer_ParentNum); ssss and
-- ParentTitle give the person's account's parent account.
CREATE PROCEDURE dbo.sp_CustomerAccountList
	@myUSID INT,
	@myCustomerCodeFrom BIGINT,
	@myCustomerCodeTo BIGINT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT,
	@myStartRow INT,
	@myPageSize INT,
	@myBed INT,
	@myBes INT,
	@MyFloatCode INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowNum] BIGINT NULL,
		[AccountingDocDetail_Customer_ID] INT NULL,
		[LastOperation] DATETIME NULL,
		[CRemainAmount] MONEY NULL,
		[parentName] NVARCHAR(MAX) NULL,
		[Customer_ID] INT NULL,
		[Customer_Name] NVARCHAR(MAX) NULL,
		[Customer_family] NVARCHAR(MAX) NULL,
		[Customer_Nickname] NVARCHAR(MAX) NULL,
		[Customer_Coding] BIGINT NULL,
		[Coding_Remained] MONEY NULL,
		[Customer_Company_ID] INT NULL,
		[Customer_CurrencyUnit_ID] INT NULL,
		[Customer_ParentNum] BIGINT NULL,
		[Customer_CustomerCode] BIGINT NULL,
		[Customer_National_Code] NVARCHAR(MAX) NULL,
		[Customer_Tell] NVARCHAR(MAX) NULL,
		[Customer_Mobile] NVARCHAR(MAX) NULL,
		[Customer_Address] NVARCHAR(MAX) NULL,
		[Customer_Fax] NVARCHAR(MAX) NULL,
		[Customer_Postal_Code] NVARCHAR(MAX) NULL,
		[Customer_Gurantee_Document] NVARCHAR(MAX) NULL,
		[Customer_EconomicCode] NVARCHAR(MAX) NULL,
		[Customer_RegisterNumber] NVARCHAR(MAX) NULL,
		[Customer_NationalNumber] NVARCHAR(MAX) NULL,
		[Coding_Title] NVARCHAR(MAX) NULL,
		[Customer_Group_AccountNum] INT NULL,
		[Customer_AccountStatus_ID] INT NULL,
		[Customer_Acccount_Type] INT NULL,
		[Customer_Group_ID] INT NULL,
		[Customer_CustomerType_ID] INT NULL,
		[Customer_PostalRegion_ID] INT NULL,
		[Customer_CityZoneID] INT NULL,
		[Customer_Visitor_Id] INT NULL,
		[Coding_GroupId] INT NULL,
		[citycode] BIGINT NULL,
		[cityname] NVARCHAR(MAX) NULL,
		[parentcode] INT NULL,
		[AccountGroupName] NVARCHAR(MAX) NULL,
		[AccountStatusName] NVARCHAR(MAX) NULL,
		[AccountTypeName] NVARCHAR(MAX) NULL,
		[CurrencyUnitName] NVARCHAR(MAX) NULL,
		[CustomerGroupName] NVARCHAR(MAX) NULL,
		[CustomerTypeName] NVARCHAR(MAX) NULL,
		[PostalRegionName] NVARCHAR(MAX) NULL,
		[visitorName] NVARCHAR(MAX) NULL,
		[visitorFamily] NVARCHAR(MAX) NULL,
		[ssss] BIGINT NULL,
		[ParentTitle] NVARCHAR(MAX) NULL
	);
	INSERT INTO @Result ([RowNum], [AccountingDocDetail_Customer_ID], [LastOperation], [CRemainAmount], [parentName], [Customer_ID], [Customer_Name], [Customer_family], [Customer_Nickname], [Customer_Coding], [Coding_Remained], [Customer_Company_ID], [Customer_CurrencyUnit_ID], [Customer_ParentNum], [Customer_CustomerCode], [Customer_National_Code], [Customer_Tell], [Customer_Mobile], [Customer_Address], [Customer_Fax], [Customer_Postal_Code], [Customer_Gurantee_Document], [Customer_EconomicCode], [Customer_RegisterNumber], [Customer_NationalNumber], [Coding_Title], [Customer_Group_AccountNum], [Customer_AccountStatus_ID], [Customer_Acccount_Type], [Customer_Group_ID], [Customer_CustomerType_ID], [Customer_PostalRegion_ID], [Customer_CityZoneID], [Customer_Visitor_Id], [Coding_GroupId], [citycode], [cityname], [parentcode], [AccountGroupName], [AccountStatusName], [AccountTypeName], [CurrencyUnitName], [CustomerGroupName], [CustomerTypeName], [PostalRegionName], [visitorName], [visitorFamily], [ssss], [ParentTitle])
	SELECT r.RowNum, r.Customer_ID, r.LastOperation, r.Remain, LTRIM(ISNULL(pc.Customer_Name, '') + ' ' + ISNULL(pc.Customer_family, '')), cu.Customer_ID,
		cu.Customer_Name, cu.Customer_family, cu.Customer_Nickname, cu.Customer_Coding, c.Coding_Remained, cu.Customer_Company_ID, cu.Customer_CurrencyUnit_ID,
		cu.Customer_ParentNum, cu.Customer_CustomerCode, cu.Customer_National_Code, cu.Customer_Tell, cu.Customer_Mobile, cu.Customer_Address, cu.Customer_Fax,
		cu.Customer_Postal_Code, cu.Customer_Gurantee_Document, cu.Customer_EconomicCode, cu.Customer_RegisterNumber, cu.Customer_NationalNumber, c.Coding_Title,
		cu.Customer_Group_AccountNum, cu.Customer_AccountStatus_ID, cu.Customer_Acccount_Type, cu.Customer_Group_ID, cu.Customer_CustomerType_ID,
		cu.Customer_PostalRegion_ID, cu.Customer_CityZoneID, cu.Customer_Visitor_Id, c.Coding_GroupId, cz.CityCode, cz.CityName, cz.ParentCode,
		ag.AccountGroup_Group, ast.AccountStatus_Status, aty.AccountType_Type, un.CurrencyUnit_Title, cg.CustomerGroup_Title, ct.CustomerType_Title,
		pr.PostalRegion_Title, v.Visitor_Name, v.Visitor_Family, c.Coding_Parent, cpar.Coding_Title
	FROM dbo.CustomerAccountListRows(@myCustomerCodeFrom, @myCustomerCodeTo, @myFromDate, @myToDate, @myFromtime, @myToTime, @myReferID, @myBed, @myBes,
		@MyFloatCode) r
	INNER JOIN dbo.Customer cu ON cu.Customer_ID = r.Customer_ID
	LEFT JOIN dbo.Customer pc ON pc.Customer_CustomerCode = cu.Customer_ParentNum AND ISNULL(pc.Customer_Recycle, 0) = 0
	LEFT JOIN dbo.Coding c ON c.Coding_Coding = cu.Customer_Coding AND ISNULL(c.Coding_Recycle, 0) = 0
	LEFT JOIN dbo.Coding cpar ON cpar.Coding_Coding = c.Coding_Parent AND ISNULL(cpar.Coding_Recycle, 0) = 0
	LEFT JOIN dbo.CityZone cz ON cz.CityCode = cu.Customer_CityZoneID
	LEFT JOIN dbo.AccountGroup ag ON ag.AccountGroup_ID = cu.Customer_Group_AccountNum
	LEFT JOIN dbo.AccountStatus ast ON ast.AccountStatus_ID = cu.Customer_AccountStatus_ID
	LEFT JOIN dbo.AccountType aty ON aty.AccountType_ID = cu.Customer_Acccount_Type
	LEFT JOIN dbo.CurrencyUnit un ON un.CurrencyUnit_ID = cu.Customer_CurrencyUnit_ID
	LEFT JOIN dbo.CustomerGroup cg ON cg.CustomerGroup_ID = cu.Customer_Group_ID
	LEFT JOIN dbo.CustomerType ct ON ct.CustomerType_ID = cu.Customer_CustomerType_ID
	LEFT JOIN dbo.PostalRegion pr ON pr.PostalRegion_ID = cu.Customer_PostalRegion_ID
	LEFT JOIN dbo.Visitor v ON v.Visitor_Id = cu.Customer_Visitor_Id
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR r.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [RowNum], [AccountingDocDetail_Customer_ID], [LastOperation], [CRemainAmount], [parentName], [Customer_ID], [Customer_Name], [Customer_family], [Customer_Nickname], [Customer_Coding], [Coding_Remained], [Customer_Company_ID], [Customer_CurrencyUnit_ID], [Customer_ParentNum], [Customer_CustomerCode], [Customer_National_Code], [Customer_Tell], [Customer_Mobile], [Customer_Address], [Customer_Fax], [Customer_Postal_Code], [Customer_Gurantee_Document], [Customer_EconomicCode], [Customer_RegisterNumber], [Customer_NationalNumber], [Coding_Title], [Customer_Group_AccountNum], [Customer_AccountStatus_ID], [Customer_Acccount_Type], [Customer_Group_ID], [Customer_CustomerType_ID], [Customer_PostalRegion_ID], [Customer_CityZoneID], [Customer_Visitor_Id], [Coding_GroupId], [citycode], [cityname], [parentcode], [AccountGroupName], [AccountStatusName], [AccountTypeName], [CurrencyUnitName], [CustomerGroupName], [CustomerTypeName], [PostalRegionName], [visitorName], [visitorFamily], [ssss], [ParentTitle] FROM @Result ORDER BY [RowNum];
END
GO

-- How many persons sp_CustomerAccountList pages through, in the unnamed column its result
-- class maps (sp_CustomerAccountList's filters but the float code, which this call doesn't take).
CREATE OR ALTER PROCEDURE dbo.sp_CustomerAccountListRowCount
	@myUSID INT,
	@myCustomerCodeFrom BIGINT,
	@myCustomerCodeTo BIGINT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT,
	@myStartRow INT,
	@myPageSize INT,
	@myBed INT,
	@myBes INT
AS
BEGIN
	SET NOCOUNT ON;
	SELECT CAST(COUNT(*) AS INT)
	FROM dbo.CustomerAccountListRows(@myCustomerCodeFrom, @myCustomerCodeTo, @myFromDate, @myToDate, @myFromtime, @myToTime, @myReferID, @myBed, @myBes, NULL) r;
END
GO

-- A person's live cheques summed by their state (Check_ReferID); @ChequeTotalAmount returns
-- the sum of them all.
CREATE PROCEDURE dbo.sp_CustomerCheckStatus
	@CustomerID INT,
	@ChequeTotalAmount MONEY OUTPUT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Check_ReferID] INT NULL,
		[Totalamount] MONEY NULL
	);
	SELECT @ChequeTotalAmount = ISNULL(SUM(c.Check_Amount), 0) FROM dbo.[Check] c
	WHERE ISNULL(c.Check_Recycle, 0) = 0 AND c.Check_CustomerID = @CustomerID;
	INSERT INTO @Result ([Check_ReferID], [Totalamount])
	SELECT c.Check_ReferID, SUM(c.Check_Amount)
	FROM dbo.[Check] c
	WHERE ISNULL(c.Check_Recycle, 0) = 0 AND c.Check_CustomerID = @CustomerID
	GROUP BY c.Check_ReferID;
	SELECT [Check_ReferID], [Totalamount] FROM @Result ORDER BY [Check_ReferID];
END
GO

-- The numerators (serial labels) never printed yet (no NumeratorPrint row), with their product.
CREATE PROCEDURE dbo.sp_NumeratorPrintDoNotUse
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Product_PrimerySerial] NVARCHAR(MAX) NULL,
		[Numerator_ID] INT NOT NULL,
		[Numerator_ProductID] INT NOT NULL,
		[Numerator_Numerator] BIGINT NOT NULL,
		[Product_Code] BIGINT NULL,
		[Product_Name] NVARCHAR(MAX) NULL
	);
	INSERT INTO @Result ([Product_PrimerySerial], [Numerator_ID], [Numerator_ProductID], [Numerator_Numerator], [Product_Code], [Product_Name])
	SELECT p.Product_PrimerySerial, n.Numerator_ID, ISNULL(n.Numerator_ProductID, 0), n.Numerator_Numerator, p.Product_Code, p.Product_Name
	FROM dbo.Numerator n
	LEFT JOIN dbo.Product p ON p.Product_ID = n.Numerator_ProductID
	WHERE NOT EXISTS (SELECT 1 FROM dbo.NumeratorPrint np WHERE np.NumeratorPrint_NumeratorID = n.Numerator_ID);
	SELECT [Product_PrimerySerial], [Numerator_ID], [Numerator_ProductID], [Numerator_Numerator], [Product_Code], [Product_Name] FROM @Result ORDER BY [Numerator_Numerator];
END
GO


-- The Solar Hijri (Persian calendar) year and month of a date, the months the program's
-- PersianCalendar reports group by: the arithmetic 33-year-cycle reckoning from the day count.
CREATE OR ALTER FUNCTION dbo.PersianYearMonth(@Date DATE)
RETURNS TABLE
AS
RETURN
	SELECT a.jy + CASE WHEN a.r > 365 THEN (a.r - 1) / 365 ELSE 0 END AS PYear,
		CASE WHEN b.dd < 186 THEN 1 + b.dd / 31 ELSE 7 + (b.dd - 186) / 30 END AS PMonth
	FROM (SELECT DATEDIFF(DAY, CAST('0001-01-01' AS DATE), @Date) + 356033 AS n) z
	CROSS APPLY (SELECT -1595 + 33 * (z.n / 12053) + 4 * (z.n % 12053 / 1461) AS jy, z.n % 12053 % 1461 AS r) a
	CROSS APPLY (SELECT CASE WHEN a.r > 365 THEN (a.r - 1) % 365 ELSE a.r END AS dd) b;
GO

-- A person's ledger (dbo.CustomerCardexHeaderRows: the person's lines on the account
-- @myCustomerCoding and its sub-accounts, refers in @myIdInSide, user, dates, times, refer)
-- summed by Persian month: debtor, creditor and the month's balance (debtor - creditor), for
-- the monthly remain of the person cardex (GetCustomerCardexwithMonthlyRemain).
CREATE OR ALTER PROCEDURE dbo.sp_CustomerCardexGroupRemainPerMonth
	@myUSID INT,
	@myUsers INT,
	@myCustomerCoding BIGINT,
	@myCustomerID INT,
	@myIdInSide NVARCHAR(100),
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[year] INT NULL,
		[Month] INT NULL,
		[CreditorAmount] MONEY NULL,
		[DebtorAmount] MONEY NULL,
		[remain] MONEY NULL
	);
	INSERT INTO @Result ([year], [Month], [CreditorAmount], [DebtorAmount], [remain])
	SELECT pm.PYear, pm.PMonth, SUM(h.CreditorAmount), SUM(h.DebtorAmount), SUM(h.DebtorAmount - h.CreditorAmount)
	FROM dbo.CustomerCardexHeaderRows(@myUsers, @myCustomerCoding, @myCustomerID, NULL, @myIdInSide, @myFromDate, @myToDate, @myFromtime, @myToTime, @myReferID) h
	CROSS APPLY dbo.PersianYearMonth(h.AccountingDocument_DateDoc) pm
	GROUP BY pm.PYear, pm.PMonth;
	SELECT [year], [Month], [CreditorAmount], [DebtorAmount], [remain] FROM @Result ORDER BY [year], [Month];
END
GO

-- The person's returned cheques (their lines on the refer 26 documents, same filters as
-- sp_CustomerCardexGroupRemainPerMonth) by Persian month: the amount charged back to them
-- (DebtorAmount), which is the credit their cheque had given and the monthly remain takes out
-- of the month's credit (CreditorAmount).
CREATE OR ALTER PROCEDURE dbo.sp_CustomerCardexCheckReturnPerMonth
	@myUSID INT,
	@myUsers INT,
	@mycustomerID INT,
	@myIdInSide NVARCHAR(100),
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[year] INT NULL,
		[Month] INT NULL,
		[CreditorAmount] MONEY NULL,
		[DebtorAmount] INT NOT NULL
	);
	INSERT INTO @Result ([year], [Month], [CreditorAmount], [DebtorAmount])
	SELECT pm.PYear, pm.PMonth, SUM(h.DebtorAmount - h.CreditorAmount), CAST(ISNULL(SUM(h.DebtorAmount - h.CreditorAmount), 0) AS INT)
	FROM dbo.CustomerCardexHeaderRows(@myUsers, NULL, @mycustomerID, NULL, @myIdInSide, @myFromDate, @myToDate, @myFromtime, @myToTime, @myReferID) h
	CROSS APPLY dbo.PersianYearMonth(h.AccountingDocument_DateDoc) pm
	WHERE h.AccountingDocument_ReferID = 26
	GROUP BY pm.PYear, pm.PMonth;
	SELECT [year], [Month], [CreditorAmount], [DebtorAmount] FROM @Result ORDER BY [year], [Month];
END
GO

-- The person's sales returns (their lines on the refer 32 documents, same filters as
-- sp_CustomerCardexGroupRemainPerMonth) by Persian month: the amount credited to them
-- (CreditorAmount), which the monthly remain takes off the month's debt, and their debtor
-- amount on those documents.
CREATE OR ALTER PROCEDURE dbo.sp_CustomerCardexSellReturnPerMonth
	@myUSID INT,
	@myUsers INT,
	@mycustomerID INT,
	@myIdInSide NVARCHAR(100),
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[year] INT NULL,
		[Month] INT NULL,
		[CreditorAmount] MONEY NULL,
		[DebtorAmount] INT NOT NULL
	);
	INSERT INTO @Result ([year], [Month], [CreditorAmount], [DebtorAmount])
	SELECT pm.PYear, pm.PMonth, SUM(h.CreditorAmount), CAST(ISNULL(SUM(h.DebtorAmount), 0) AS INT)
	FROM dbo.CustomerCardexHeaderRows(@myUsers, NULL, @mycustomerID, NULL, @myIdInSide, @myFromDate, @myToDate, @myFromtime, @myToTime, @myReferID) h
	CROSS APPLY dbo.PersianYearMonth(h.AccountingDocument_DateDoc) pm
	WHERE h.AccountingDocument_ReferID = 32
	GROUP BY pm.PYear, pm.PMonth;
	SELECT [year], [Month], [CreditorAmount], [DebtorAmount] FROM @Result ORDER BY [year], [Month];
END
GO

-- The unpaid instalment rows (received less than the row amount) of the live instalment plans
-- and rows, as csRemainInstallmentManager reads them: of one person (@myCustomers) or all, due
-- between the dates, the plan registered between the times, in due-date order.
CREATE OR ALTER PROCEDURE dbo.sp_SearchRemainInstallment
	@myUSID INT,
	@myCustomers INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[InstallmentDetail_ReciveAmount] MONEY NULL,
		[Installment_ID] INT NOT NULL,
		[Customer_CustomerCode] BIGINT NULL,
		[Installment_Count] INT NULL,
		[Customer_family] NVARCHAR(MAX) NULL,
		[Customer_Name] NVARCHAR(MAX) NULL,
		[Installment_FishID] MONEY NULL,
		[InstallmentDetail_Discount] MONEY NULL,
		[InstallmentDetail_Amount] MONEY NULL,
		[InstallmentDetail_LateAmount] MONEY NULL,
		[InstallmentDetail_DateInstallment] DATE NULL,
		[Installment_TotalAmount] MONEY NULL
	);
	INSERT INTO @Result ([InstallmentDetail_ReciveAmount], [Installment_ID], [Customer_CustomerCode], [Installment_Count], [Customer_family], [Customer_Name], [Installment_FishID], [InstallmentDetail_Discount], [InstallmentDetail_Amount], [InstallmentDetail_LateAmount], [InstallmentDetail_DateInstallment], [Installment_TotalAmount])
	SELECT d.InstallmentDetail_ReciveAmount, i.Installment_ID, cu.Customer_CustomerCode, i.Installment_Count, cu.Customer_family, cu.Customer_Name,
		i.Installment_FishID, d.InstallmentDetail_Discount, d.InstallmentDetail_Amount, d.InstallmentDetail_LateAmount, d.InstallmentDetail_DateInstallment,
		i.Installment_TotalAmount
	FROM dbo.InstallmentDetail d
	INNER JOIN dbo.Installment i ON i.Installment_ID = d.InstallmentDetail_InstallmentID
	INNER JOIN dbo.Customer cu ON cu.Customer_ID = i.Installment_CustomerID
	WHERE ISNULL(d.InstallmentDetail_Recycle, 0) = 0 AND ISNULL(i.Installment_Recycle, 0) = 0
		AND ISNULL(d.InstallmentDetail_ReciveAmount, 0) < ISNULL(d.InstallmentDetail_Amount, 0)
		AND (@myCustomers IS NULL OR i.Installment_CustomerID = @myCustomers)
		AND (@myFromDate IS NULL OR d.InstallmentDetail_DateInstallment >= @myFromDate)
		AND (@myToDate IS NULL OR d.InstallmentDetail_DateInstallment <= @myToDate)
		AND (@myFromtime IS NULL OR CAST(i.Installment_DateSet AS TIME) >= @myFromtime)
		AND (@myToTime IS NULL OR CAST(i.Installment_DateSet AS TIME) <= @myToTime);
	SELECT [InstallmentDetail_ReciveAmount], [Installment_ID], [Customer_CustomerCode], [Installment_Count], [Customer_family], [Customer_Name], [Installment_FishID], [InstallmentDetail_Discount], [InstallmentDetail_Amount], [InstallmentDetail_LateAmount], [InstallmentDetail_DateInstallment], [Installment_TotalAmount] FROM @Result ORDER BY [InstallmentDetail_DateInstallment], [Installment_ID];
END
GO

-- The live serials of a product (by its code; every product when none is given) that moved one
-- way only: referID 1 for a serial that only came in (refers 1, 32, 34, 48, as the serial
-- check counts entries), 2 for one that only went out; each of its serial rows with its refer.
CREATE OR ALTER PROCEDURE dbo.usp_productSerial_amar_negative
	@ProductCode BIGINT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[referID] INT NULL,
		[ProductSerial_Serial] NVARCHAR(MAX) NULL,
		[ProductSerial_ReferID] INT NULL,
		[ProductSerial_ID] INT NOT NULL,
		[Product_Code] BIGINT NULL,
		[Product_Name] NVARCHAR(MAX) NULL
	);
	WITH moves AS (
		SELECT s.ProductSerial_ID, s.ProductSerial_Serial, s.ProductSerial_ReferID, s.ProductSerial_ProductID,
			SUM(CASE WHEN s.ProductSerial_ReferID IN (1, 32, 34, 48) THEN 1 ELSE 0 END) OVER (PARTITION BY s.ProductSerial_ProductID, s.ProductSerial_Serial) AS Ins,
			SUM(CASE WHEN s.ProductSerial_ReferID IN (1, 32, 34, 48) THEN 0 ELSE 1 END) OVER (PARTITION BY s.ProductSerial_ProductID, s.ProductSerial_Serial) AS Outs
		FROM dbo.ProductSerial s
		INNER JOIN dbo.Product p ON p.Product_ID = s.ProductSerial_ProductID
		WHERE ISNULL(s.ProductSerial_Recycle, 0) = 0 AND (@ProductCode IS NULL OR p.Product_Code = @ProductCode)
	)
	INSERT INTO @Result ([referID], [ProductSerial_Serial], [ProductSerial_ReferID], [ProductSerial_ID], [Product_Code], [Product_Name])
	SELECT CASE WHEN m.Outs = 0 THEN 1 ELSE 2 END, m.ProductSerial_Serial, m.ProductSerial_ReferID, m.ProductSerial_ID, p.Product_Code, p.Product_Name
	FROM moves m
	INNER JOIN dbo.Product p ON p.Product_ID = m.ProductSerial_ProductID
	WHERE m.Ins = 0 OR m.Outs = 0;
	SELECT [referID], [ProductSerial_Serial], [ProductSerial_ReferID], [ProductSerial_ID], [Product_Code], [Product_Name] FROM @Result ORDER BY [Product_Code], [ProductSerial_Serial], [ProductSerial_ID];
END
GO

-- Each person's sales between the dates (the live sale invoices' (2) lines less their sale
-- returns' (32)) and the profit on them: the amount less the count at the average buy fee up
-- to @myToDate (dbo.ProductAvgFee); with the person's details and account; most profitable
-- first.
CREATE OR ALTER PROCEDURE dbo.sp_CustomerBenefitAvgFee
	@myUSID INT,
	@myFromDate DATE,
	@myToDate DATE
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Customer_ID] INT NULL,
		[benefit] MONEY NULL,
		[SumSale] FLOAT NULL,
		[Customer_ID1] INT NULL,
		[Customer_Name] NVARCHAR(MAX) NULL,
		[Customer_family] NVARCHAR(MAX) NULL,
		[Customer_Nickname] NVARCHAR(MAX) NULL,
		[Customer_Coding] BIGINT NULL,
		[Coding_Remained] MONEY NULL,
		[Customer_Company_ID] INT NULL,
		[Customer_CurrencyUnit_ID] INT NULL,
		[Customer_ParentNum] BIGINT NULL,
		[Customer_CustomerCode] BIGINT NULL,
		[Customer_National_Code] NVARCHAR(MAX) NULL,
		[Customer_Tell] NVARCHAR(MAX) NULL,
		[Customer_Mobile] NVARCHAR(MAX) NULL,
		[Customer_Address] NVARCHAR(MAX) NULL,
		[Customer_Fax] NVARCHAR(MAX) NULL,
		[Customer_Postal_Code] NVARCHAR(MAX) NULL,
		[Customer_Gurantee_Document] NVARCHAR(MAX) NULL,
		[Customer_EconomicCode] NVARCHAR(MAX) NULL,
		[Customer_RegisterNumber] NVARCHAR(MAX) NULL,
		[Customer_NationalNumber] NVARCHAR(MAX) NULL,
		[Coding_Title] NVARCHAR(MAX) NULL,
		[Customer_Group_AccountNum] INT NULL,
		[Customer_AccountStatus_ID] INT NULL,
		[Customer_Acccount_Type] INT NULL,
		[Customer_Group_ID] INT NULL,
		[Customer_CustomerType_ID] INT NULL,
		[Customer_PostalRegion_ID] INT NULL,
		[Customer_CityZoneID] INT NULL,
		[Customer_Visitor_Id] INT NULL,
		[Coding_GroupId] INT NULL
	);
	WITH sales AS (
		SELECT f.Factor_CustomerID,
			SUM(CASE WHEN f.Factor_ReferID = 2 THEN 1 ELSE -1 END * ISNULL(fd.FactorDetail_TotalAmount, 0)) AS SumSale,
			SUM(CASE WHEN f.Factor_ReferID = 2 THEN 1 ELSE -1 END * (ISNULL(fd.FactorDetail_TotalAmount, 0) - ISNULL(fd.FactorDetail_Count, 0) * ISNULL(a.AvgFee, 0))) AS Benefit
		FROM dbo.FactorDetail fd
		INNER JOIN dbo.Factor f ON f.Factor_ID = fd.FactorDetail_FactorID
		LEFT JOIN dbo.ProductAvgFee(@myToDate) a ON a.FactorDetail_ProductID = fd.FactorDetail_ProductID
		WHERE ISNULL(f.Factor_Recycle, 0) = 0 AND f.Factor_ReferID IN (2, 32) AND f.Factor_CustomerID IS NOT NULL
			AND (@myFromDate IS NULL OR CAST(f.Factor_FactorDate AS DATE) >= @myFromDate)
			AND (@myToDate IS NULL OR CAST(f.Factor_FactorDate AS DATE) <= @myToDate)
		GROUP BY f.Factor_CustomerID
	)
	INSERT INTO @Result ([Customer_ID], [benefit], [SumSale], [Customer_ID1], [Customer_Name], [Customer_family], [Customer_Nickname], [Customer_Coding], [Coding_Remained], [Customer_Company_ID], [Customer_CurrencyUnit_ID], [Customer_ParentNum], [Customer_CustomerCode], [Customer_National_Code], [Customer_Tell], [Customer_Mobile], [Customer_Address], [Customer_Fax], [Customer_Postal_Code], [Customer_Gurantee_Document], [Customer_EconomicCode], [Customer_RegisterNumber], [Customer_NationalNumber], [Coding_Title], [Customer_Group_AccountNum], [Customer_AccountStatus_ID], [Customer_Acccount_Type], [Customer_Group_ID], [Customer_CustomerType_ID], [Customer_PostalRegion_ID], [Customer_CityZoneID], [Customer_Visitor_Id], [Coding_GroupId])
	SELECT s.Factor_CustomerID, s.Benefit, CAST(s.SumSale AS FLOAT), cu.Customer_ID, cu.Customer_Name, cu.Customer_family, cu.Customer_Nickname, cu.Customer_Coding,
		c.Coding_Remained, cu.Customer_Company_ID, cu.Customer_CurrencyUnit_ID, cu.Customer_ParentNum, cu.Customer_CustomerCode, cu.Customer_National_Code,
		cu.Customer_Tell, cu.Customer_Mobile, cu.Customer_Address, cu.Customer_Fax, cu.Customer_Postal_Code, cu.Customer_Gurantee_Document,
		cu.Customer_EconomicCode, cu.Customer_RegisterNumber, cu.Customer_NationalNumber, c.Coding_Title, cu.Customer_Group_AccountNum,
		cu.Customer_AccountStatus_ID, cu.Customer_Acccount_Type, cu.Customer_Group_ID, cu.Customer_CustomerType_ID, cu.Customer_PostalRegion_ID,
		cu.Customer_CityZoneID, cu.Customer_Visitor_Id, c.Coding_GroupId
	FROM sales s
	INNER JOIN dbo.Customer cu ON cu.Customer_ID = s.Factor_CustomerID
	LEFT JOIN dbo.Coding c ON c.Coding_Coding = cu.Customer_Coding AND ISNULL(c.Coding_Recycle, 0) = 0;
	SELECT [Customer_ID], [benefit], [SumSale], [Customer_ID1], [Customer_Name], [Customer_family], [Customer_Nickname], [Customer_Coding], [Coding_Remained], [Customer_Company_ID], [Customer_CurrencyUnit_ID], [Customer_ParentNum], [Customer_CustomerCode], [Customer_National_Code], [Customer_Tell], [Customer_Mobile], [Customer_Address], [Customer_Fax], [Customer_Postal_Code], [Customer_Gurantee_Document], [Customer_EconomicCode], [Customer_RegisterNumber], [Customer_NationalNumber], [Coding_Title], [Customer_Group_AccountNum], [Customer_AccountStatus_ID], [Customer_Acccount_Type], [Customer_Group_ID], [Customer_CustomerType_ID], [Customer_PostalRegion_ID], [Customer_CityZoneID], [Customer_Visitor_Id], [Coding_GroupId] FROM @Result ORDER BY [benefit] DESC;
END
GO

-- The cardex of a currency order's line (@myODetailID; every line of @myorderID when no line is
-- given) up to @myTodate: the order itself, its deliveries (the live invoice lines tied to it
-- through DeliverDetail) and its live costs (the line's own and the order's), each titled by
-- its refer, in date order with the count still to deliver and the final fee a unit so far as
-- the currency order reckons it (CalcurteFinalFeeAmount): the line's amount plus its own costs
-- plus its share (line amount / order amount) of the order's costs, in base currency, over the
-- ordered count; feeBaseCurrency is that fee at the line's currency rate.
CREATE OR ALTER PROCEDURE dbo.sp_CurrencyOrderProductCardex
	@myTodate DATETIME,
	@myorderID INT,
	@myODetailID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[TypeOperation] NVARCHAR(100) NULL,
		[OPDate] DATETIME NULL,
		[lastfeeRial] MONEY NULL,
		[odate] DATETIME NULL,
		[pid] INT NULL,
		[Countbase] FLOAT NULL,
		[DeliverCount] FLOAT NULL,
		[feeorder] MONEY NULL,
		[feeBaseCurrency] MONEY NULL,
		[remainCount] FLOAT NULL,
		[orderDetail_ID] INT NULL,
		[CurrencyID] INT NULL,
		[CostAmount] MONEY NULL,
		[CostAmountCurrency] MONEY NULL,
		[CurrencyPrice] MONEY NULL,
		[DescriptionAll] NVARCHAR(MAX) NULL,
		[CustomerID] INT NULL,
		[CustomerNameFamily] NVARCHAR(MAX) NULL
	);
	WITH lines AS (
		SELECT od.CurrencyOrderDetail_ID, od.CurrencyOrderDetail_OrderID, od.CurrencyOrderDetail_ProductID, od.CurrencyOrderDetail_CurrencyID,
			od.CurrencyOrderDetail_FeeAmount, ISNULL(od.CurrencyOrderDetail_CurrencyPrice, 1) AS Rate, ISNULL(od.CurrencyOrderDetail_Count, 0) AS Cnt,
			ISNULL(od.CurrencyOrderDetail_TotalAmount, 0) * ISNULL(od.CurrencyOrderDetail_CurrencyPrice, 1) AS LineRial,
			(SELECT SUM(ISNULL(x.CurrencyOrderDetail_TotalAmount, 0) * ISNULL(x.CurrencyOrderDetail_CurrencyPrice, 1)) FROM dbo.CurrencyOrderDetail x
				WHERE x.CurrencyOrderDetail_OrderID = o.CurrencyOrder_ID) AS OrderRial,
			o.CurrencyOrder_Date, o.CurrencyOrder_ReferID, o.CurrencyOrder_CustomerID, o.CurrencyOrder_Description
		FROM dbo.CurrencyOrderDetail od
		INNER JOIN dbo.CurrencyOrder o ON o.CurrencyOrder_ID = od.CurrencyOrderDetail_OrderID
		WHERE ISNULL(o.CurrencyOrder_Recycle, 0) = 0
			AND (@myorderID IS NULL OR o.CurrencyOrder_ID = @myorderID)
			AND (@myODetailID IS NULL OR od.CurrencyOrderDetail_ID = @myODetailID)
	), ops AS (
		SELECT l.CurrencyOrderDetail_ID AS LineID, 0 AS Kind, l.CurrencyOrderDetail_ID AS OpID, l.CurrencyOrder_Date AS OPDate, l.CurrencyOrder_ReferID AS OpReferID,
			CAST(0 AS MONEY) AS Delivered, CAST(NULL AS MONEY) AS CostCur, CAST(NULL AS MONEY) AS CostRial, 0 AS OwnCost, l.Rate AS OpRate,
			l.CurrencyOrder_CustomerID AS OpCustomerID, l.CurrencyOrder_Description AS OpDescription
		FROM lines l
		UNION ALL
		SELECT l.CurrencyOrderDetail_ID, 1, fd.FactorDetail_ID, f.Factor_FactorDate, f.Factor_ReferID, ISNULL(fd.FactorDetail_Count, 0), NULL, NULL, 0, l.Rate,
			f.Factor_CustomerID, fd.FactorDetail_Description
		FROM lines l
		INNER JOIN dbo.DeliverDetail dv ON dv.DeliverDetail_OrderDetailID = l.CurrencyOrderDetail_ID
		INNER JOIN dbo.FactorDetail fd ON fd.FactorDetail_ID = dv.DeliverDetail_FactorDetailID
		INNER JOIN dbo.Factor f ON f.Factor_ID = fd.FactorDetail_FactorID
		WHERE ISNULL(f.Factor_Recycle, 0) = 0 AND (@myTodate IS NULL OR f.Factor_FactorDate <= @myTodate)
		UNION ALL
		SELECT l.CurrencyOrderDetail_ID, 2, c.CostCurrency_ID, c.CostCurrency_Date, d.AccountingDocument_ReferID, 0, c.CostCurrency_Price,
			ISNULL(c.CostCurrency_Price, 0) * CASE WHEN c.CostCurrency_CurrencyID > 1 THEN ISNULL(c.CostCurrency_CurrencyPrice, 1) ELSE 1 END,
			CASE WHEN c.CostCurrency_OrderDetailID = l.CurrencyOrderDetail_ID THEN 1 ELSE 0 END, c.CostCurrency_CurrencyPrice, c.CostCurrency_CustomerID,
			c.CostCurrency_Description
		FROM lines l
		INNER JOIN dbo.CostCurrency c ON c.CostCurrency_OrderDetailID = l.CurrencyOrderDetail_ID
			OR (c.CostCurrency_OrderID = l.CurrencyOrderDetail_OrderID AND ISNULL(c.CostCurrency_OrderDetailID, 0) = 0)
		LEFT JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = c.CostCurrency_DocumentID
		WHERE ISNULL(c.CostCurrency_Recycle, 0) = 0 AND (@myTodate IS NULL OR c.CostCurrency_Date <= @myTodate)
	), run AS (
		SELECT p.*,
			SUM(p.Delivered) OVER (PARTITION BY p.LineID ORDER BY p.OPDate, p.Kind, p.OpID ROWS UNBOUNDED PRECEDING) AS DeliveredSoFar,
			SUM(CASE WHEN p.OwnCost = 1 THEN p.CostRial ELSE 0 END) OVER (PARTITION BY p.LineID ORDER BY p.OPDate, p.Kind, p.OpID ROWS UNBOUNDED PRECEDING) AS OwnCostSoFar,
			SUM(CASE WHEN p.Kind = 2 AND p.OwnCost = 0 THEN p.CostRial ELSE 0 END) OVER (PARTITION BY p.LineID ORDER BY p.OPDate, p.Kind, p.OpID ROWS UNBOUNDED PRECEDING) AS OrderCostSoFar
		FROM ops p
	)
	INSERT INTO @Result ([TypeOperation], [OPDate], [lastfeeRial], [odate], [pid], [Countbase], [DeliverCount], [feeorder], [feeBaseCurrency], [remainCount], [orderDetail_ID], [CurrencyID], [CostAmount], [CostAmountCurrency], [CurrencyPrice], [DescriptionAll], [CustomerID], [CustomerNameFamily])
	SELECT LEFT(r.Refer_Name, 100), u.OPDate, fe.FeeRial, l.CurrencyOrder_Date, l.CurrencyOrderDetail_ProductID, CAST(l.Cnt AS FLOAT), CAST(u.Delivered AS FLOAT),
		l.CurrencyOrderDetail_FeeAmount, fe.FeeRial / NULLIF(l.Rate, 0), CAST(l.Cnt - u.DeliveredSoFar AS FLOAT), l.CurrencyOrderDetail_ID,
		l.CurrencyOrderDetail_CurrencyID, u.CostRial, u.CostCur, u.OpRate, u.OpDescription, u.OpCustomerID,
		LTRIM(ISNULL(cu.Customer_Name, '') + ' ' + ISNULL(cu.Customer_family, ''))
	FROM run u
	INNER JOIN lines l ON l.CurrencyOrderDetail_ID = u.LineID
	CROSS APPLY (SELECT (l.LineRial + u.OwnCostSoFar + ISNULL(l.LineRial * u.OrderCostSoFar / NULLIF(l.OrderRial, 0), 0)) / NULLIF(l.Cnt, 0) AS FeeRial) fe
	LEFT JOIN dbo.Refer r ON r.Refer_ID = u.OpReferID
	LEFT JOIN dbo.Customer cu ON cu.Customer_ID = u.OpCustomerID;
	SELECT [TypeOperation], [OPDate], [lastfeeRial], [odate], [pid], [Countbase], [DeliverCount], [feeorder], [feeBaseCurrency], [remainCount], [orderDetail_ID], [CurrencyID], [CostAmount], [CostAmountCurrency], [CurrencyPrice], [DescriptionAll], [CustomerID], [CustomerNameFamily] FROM @Result ORDER BY [orderDetail_ID], [OPDate];
END
GO

-- The persons of dbo.CustomerAccountListRows (customer code range; balance and last operation in
-- the dates, times, refer and float code; debtors / creditors as @myBed / @myBes ask) that match
-- the person account search (UcReportPersonAccount): person group and type, parent person
-- (Customer_ParentNum), account under @myCustomerAccountingGroup, name (name, family or
-- nickname), phone, mobile (either), fax, postal code, description and address containing the
-- text given, postal region, credit with and without documents in their ranges, account group,
-- type and status, currency, city and visitor; numbered by customer code.
CREATE OR ALTER FUNCTION dbo.CustomerAccountSearchRows(@myCustomerCodeFrom BIGINT, @myCustomerCodeTo BIGINT, @myCustomerGroup INT, @myCustomerType INT,
	@myCustomerParent BIGINT, @myCustomerAccountingGroup BIGINT, @myName NVARCHAR(30), @myTell NVARCHAR(20), @myMobile NVARCHAR(20), @myFax NVARCHAR(20),
	@myPostalRegion INT, @myPostalCode NVARCHAR(10), @myDescription NVARCHAR(30), @myAddress NVARCHAR(30), @myStartCredit_ByDocument DECIMAL(18,0),
	@myEndCredit_ByDocumen DECIMAL(18,0), @myStartCredit_NonDocument DECIMAL(18,0), @myEndCredit_NonDocument DECIMAL(18,0), @myAccountGroup INT,
	@myAccountType INT, @myAccountStatus INT, @myCurrencyUnit_Currency INT, @myFromDate DATE, @myToDate DATE, @myFromtime TIME, @myToTime TIME,
	@myReferID INT, @myBed INT, @myBes INT, @myCityID DECIMAL(18,0), @myVisitorID DECIMAL(18,0), @myFloatCode INT)
RETURNS TABLE
AS
RETURN
	SELECT r.Customer_ID, r.Remain, r.LastOperation, ROW_NUMBER() OVER (ORDER BY k.Customer_CustomerCode, k.Customer_ID) AS RowNum
	FROM dbo.CustomerAccountListRows(@myCustomerCodeFrom, @myCustomerCodeTo, @myFromDate, @myToDate, @myFromtime, @myToTime, @myReferID, @myBed, @myBes,
		@myFloatCode) r
	INNER JOIN dbo.Customer k ON k.Customer_ID = r.Customer_ID
	WHERE (@myCustomerGroup IS NULL OR k.Customer_Group_ID = @myCustomerGroup)
		AND (@myCustomerType IS NULL OR k.Customer_CustomerType_ID = @myCustomerType)
		AND (@myCustomerParent IS NULL OR k.Customer_ParentNum = @myCustomerParent)
		AND (@myCustomerAccountingGroup IS NULL OR CAST(k.Customer_Coding AS VARCHAR(20)) LIKE CAST(@myCustomerAccountingGroup AS VARCHAR(20)) + '%')
		AND (ISNULL(@myName, '') = '' OR k.Customer_Name LIKE '%' + @myName + '%' OR k.Customer_family LIKE '%' + @myName + '%'
			OR ISNULL(k.Customer_Name, '') + ' ' + ISNULL(k.Customer_family, '') LIKE '%' + @myName + '%' OR k.Customer_Nickname LIKE '%' + @myName + '%')
		AND (ISNULL(@myTell, '') = '' OR k.Customer_Tell LIKE '%' + @myTell + '%')
		AND (ISNULL(@myMobile, '') = '' OR k.Customer_Mobile LIKE '%' + @myMobile + '%' OR k.Customer_MobileTwo LIKE '%' + @myMobile + '%')
		AND (ISNULL(@myFax, '') = '' OR k.Customer_Fax LIKE '%' + @myFax + '%')
		AND (@myPostalRegion IS NULL OR k.Customer_PostalRegion_ID = @myPostalRegion)
		AND (ISNULL(@myPostalCode, '') = '' OR k.Customer_Postal_Code LIKE '%' + @myPostalCode + '%')
		AND (ISNULL(@myDescription, '') = '' OR k.Customer_Description LIKE '%' + @myDescription + '%')
		AND (ISNULL(@myAddress, '') = '' OR k.Customer_Address LIKE '%' + @myAddress + '%')
		AND (@myStartCredit_ByDocument IS NULL OR k.Customer_Credit_ByDocument >= @myStartCredit_ByDocument)
		AND (@myEndCredit_ByDocumen IS NULL OR k.Customer_Credit_ByDocument <= @myEndCredit_ByDocumen)
		AND (@myStartCredit_NonDocument IS NULL OR k.Customer_Credit_NoDocument >= @myStartCredit_NonDocument)
		AND (@myEndCredit_NonDocument IS NULL OR k.Customer_Credit_NoDocument <= @myEndCredit_NonDocument)
		AND (@myAccountGroup IS NULL OR k.Customer_Group_AccountNum = @myAccountGroup)
		AND (@myAccountType IS NULL OR k.Customer_Acccount_Type = @myAccountType)
		AND (@myAccountStatus IS NULL OR k.Customer_AccountStatus_ID = @myAccountStatus)
		AND (@myCurrencyUnit_Currency IS NULL OR k.Customer_CurrencyUnit_ID = @myCurrencyUnit_Currency)
		AND (@myCityID IS NULL OR k.Customer_CityZoneID = @myCityID)
		AND (@myVisitorID IS NULL OR k.Customer_Visitor_Id = @myVisitorID);
GO

-- One page of dbo.CustomerAccountSearchRows with each person's record, parent person, city,
-- account group, status and type, currency, person group and type, postal region and visitor.
CREATE OR ALTER PROCEDURE dbo.sp_CustomerAccountListWithSearchItem
	@myUSID INT,
	@myCustomerCodeFrom BIGINT,
	@myCustomerCodeTo BIGINT,
	@myCustomerGroup INT,
	@myCustomerType INT,
	@myCustomerParent BIGINT,
	@myCustomerAccountingGroup BIGINT,
	@myName NVARCHAR(30),
	@myTell NVARCHAR(20),
	@myMobile NVARCHAR(20),
	@myFax NVARCHAR(20),
	@myPostalRegion INT,
	@myPostalCode NVARCHAR(10),
	@myDescription NVARCHAR(30),
	@myAddress NVARCHAR(30),
	@myStartCredit_ByDocument DECIMAL(18,0),
	@myEndCredit_ByDocumen DECIMAL(18,0),
	@myStartCredit_NonDocument DECIMAL(18,0),
	@myEndCredit_NonDocument DECIMAL(18,0),
	@myAccountGroup INT,
	@myAccountType INT,
	@myAccountStatus INT,
	@myCurrencyUnit_Currency INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT,
	@myStartRow INT,
	@myPageSize INT,
	@myBed INT,
	@myBes INT,
	@myCityID DECIMAL(18,0),
	@myVisitorID DECIMAL(18,0),
	@myFloatCod INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowNum] BIGINT NULL,
		[AccountingDocDetail_Customer_ID] INT NULL,
		[LastOperation] DATETIME NULL,
		[CRemainAmount] MONEY NULL,
		[parentName] NVARCHAR(MAX) NULL,
		[Customer_ID] INT NOT NULL,
		[Customer_USID] INT NULL,
		[Customer_CustomerType_ID] INT NULL,
		[Customer_Group_ID] INT NULL,
		[Customer_Group_AccountNum] INT NULL,
		[Customer_Acccount_Type] INT NULL,
		[Customer_AccountStatus_ID] INT NULL,
		[Customer_Visitor_Id] INT NULL,
		[Customer_Company_ID] INT NULL,
		[Customer_PostalRegion_ID] INT NULL,
		[Customer_CurrencyUnit_ID] INT NULL,
		[Customer_ParentNum] BIGINT NULL,
		[Customer_CustomerCode] BIGINT NULL,
		[Customer_Address] NVARCHAR(MAX) NULL,
		[Customer_Credit_ByDocument] MONEY NULL,
		[Customer_Credit_NoDocument] MONEY NULL,
		[Customer_Clearing_Duration] FLOAT NULL,
		[Customer_ShowRemAcc_FacPrint] BIT NULL,
		[Customer_Description] NVARCHAR(MAX) NULL,
		[Customer_Delivery_Place] NVARCHAR(MAX) NULL,
		[Customer_Access_Password] NVARCHAR(MAX) NULL,
		[Customer_National_Code] NVARCHAR(MAX) NULL,
		[Customer_Name] NVARCHAR(MAX) NULL,
		[Customer_family] NVARCHAR(MAX) NULL,
		[Customer_Tell] NVARCHAR(MAX) NULL,
		[Customer_Mobile] NVARCHAR(MAX) NULL,
		[Customer_Fax] NVARCHAR(MAX) NULL,
		[Customer_Email] NVARCHAR(MAX) NULL,
		[Customer_Marital] BIT NULL,
		[Customer_WebSite] NVARCHAR(MAX) NULL,
		[Customer_Postal_Code] NVARCHAR(MAX) NULL,
		[Customer_Duration] DATE NULL,
		[Customer_Duration_Title] NVARCHAR(MAX) NULL,
		[Customer_BirthDate] DATE NULL,
		[Customer_Clearing_Mounth] NVARCHAR(31) NULL,
		[Customer_Clearing_Week] NVARCHAR(7) NULL,
		[Customer_Remained] MONEY NULL,
		[Customer_Gurantee_Document] NVARCHAR(MAX) NULL,
		[Customer_Coding] BIGINT NULL,
		[Customer_DateSet] DATETIME NULL,
		[Customer_Recycle] BIT NULL,
		[Customer_RecycleUSID] INT NULL,
		[Customer_EconomicCode] NVARCHAR(MAX) NULL,
		[Customer_RegisterNumber] NVARCHAR(MAX) NULL,
		[Customer_NationalNumber] NVARCHAR(MAX) NULL,
		[Customer_EnabledType] INT NULL,
		[Customer_Nickname] NVARCHAR(MAX) NULL,
		[Customer_BongahMojodiMinus] BIT NULL,
		[Customer_CityZoneID] INT NULL,
		[Customer_IsActive] BIT NULL,
		[Customer_SubscriptionCode] NVARCHAR(MAX) NULL,
		[Customer_PercentVisitor] FLOAT NULL,
		[Customer_PercentDiscount] FLOAT NULL,
		[Customer_MobileTwo] NVARCHAR(MAX) NULL,
		[Customer_PriceListID] INT NULL,
		[Customer_OtherCustomer] BIT NULL,
		[CityCode] BIGINT NULL,
		[CityName] NVARCHAR(MAX) NULL,
		[ParentCode] INT NULL,
		[AccountGroupName] NVARCHAR(MAX) NULL,
		[AccountStatusName] NVARCHAR(MAX) NULL,
		[AccountTypeName] NVARCHAR(MAX) NULL,
		[CurrencyUnitName] NVARCHAR(MAX) NULL,
		[CustomerGroupName] NVARCHAR(MAX) NULL,
		[CustomerTypeName] NVARCHAR(MAX) NULL,
		[PostalRegionName] NVARCHAR(MAX) NULL,
		[Visitor_Id] INT NULL,
		[Visitor_Name] NVARCHAR(MAX) NULL,
		[Visitor_Family] NVARCHAR(MAX) NULL,
		[Visitor_CustomerID] INT NULL
	);
	INSERT INTO @Result ([RowNum], [AccountingDocDetail_Customer_ID], [LastOperation], [CRemainAmount], [parentName], [Customer_ID], [Customer_USID], [Customer_CustomerType_ID], [Customer_Group_ID], [Customer_Group_AccountNum], [Customer_Acccount_Type], [Customer_AccountStatus_ID], [Customer_Visitor_Id], [Customer_Company_ID], [Customer_PostalRegion_ID], [Customer_CurrencyUnit_ID], [Customer_ParentNum], [Customer_CustomerCode], [Customer_Address], [Customer_Credit_ByDocument], [Customer_Credit_NoDocument], [Customer_Clearing_Duration], [Customer_ShowRemAcc_FacPrint], [Customer_Description], [Customer_Delivery_Place], [Customer_Access_Password], [Customer_National_Code], [Customer_Name], [Customer_family], [Customer_Tell], [Customer_Mobile], [Customer_Fax], [Customer_Email], [Customer_Marital], [Customer_WebSite], [Customer_Postal_Code], [Customer_Duration], [Customer_Duration_Title], [Customer_BirthDate], [Customer_Clearing_Mounth], [Customer_Clearing_Week], [Customer_Remained], [Customer_Gurantee_Document], [Customer_Coding], [Customer_DateSet], [Customer_Recycle], [Customer_RecycleUSID], [Customer_EconomicCode], [Customer_RegisterNumber], [Customer_NationalNumber], [Customer_EnabledType], [Customer_Nickname], [Customer_BongahMojodiMinus], [Customer_CityZoneID], [Customer_IsActive], [Customer_SubscriptionCode], [Customer_PercentVisitor], [Customer_PercentDiscount], [Customer_MobileTwo], [Customer_PriceListID], [Customer_OtherCustomer], [CityCode], [CityName], [ParentCode], [AccountGroupName], [AccountStatusName], [AccountTypeName], [CurrencyUnitName], [CustomerGroupName], [CustomerTypeName], [PostalRegionName], [Visitor_Id], [Visitor_Name], [Visitor_Family], [Visitor_CustomerID])
	SELECT r.RowNum, r.Customer_ID, r.LastOperation, r.Remain, LTRIM(ISNULL(pc.Customer_Name, '') + ' ' + ISNULL(pc.Customer_family, '')),
		cu.Customer_ID, cu.Customer_USID, cu.Customer_CustomerType_ID, cu.Customer_Group_ID, cu.Customer_Group_AccountNum, cu.Customer_Acccount_Type,
		cu.Customer_AccountStatus_ID, cu.Customer_Visitor_Id, cu.Customer_Company_ID, cu.Customer_PostalRegion_ID, cu.Customer_CurrencyUnit_ID,
		cu.Customer_ParentNum, cu.Customer_CustomerCode, cu.Customer_Address, cu.Customer_Credit_ByDocument, cu.Customer_Credit_NoDocument,
		cu.Customer_Clearing_Duration, cu.Customer_ShowRemAcc_FacPrint, cu.Customer_Description, cu.Customer_Delivery_Place, cu.Customer_Access_Password,
		cu.Customer_National_Code, cu.Customer_Name, cu.Customer_family, cu.Customer_Tell, cu.Customer_Mobile, cu.Customer_Fax, cu.Customer_Email,
		cu.Customer_Marital, cu.Customer_WebSite, cu.Customer_Postal_Code, cu.Customer_Duration, cu.Customer_Duration_Title, cu.Customer_BirthDate,
		cu.Customer_Clearing_Mounth, cu.Customer_Clearing_Week, cu.Customer_Remained, cu.Customer_Gurantee_Document, cu.Customer_Coding,
		cu.Customer_DateSet, cu.Customer_Recycle, cu.Customer_RecycleUSID, cu.Customer_EconomicCode, cu.Customer_RegisterNumber,
		cu.Customer_NationalNumber, cu.Customer_EnabledType, cu.Customer_Nickname, cu.Customer_BongahMojodiMinus, cu.Customer_CityZoneID,
		cu.Customer_IsActive, cu.Customer_SubscriptionCode, cu.Customer_PercentVisitor, cu.Customer_PercentDiscount, cu.Customer_MobileTwo,
		cu.Customer_PriceListID, cu.Customer_OtherCustomer, cz.CityCode, cz.CityName, cz.ParentCode, ag.AccountGroup_Group, ast.AccountStatus_Status,
		aty.AccountType_Type, un.CurrencyUnit_Title, cg.CustomerGroup_Title, ct.CustomerType_Title, pr.PostalRegion_Title, v.Visitor_Id, v.Visitor_Name,
		v.Visitor_Family, v.Visitor_CustomerID
	FROM dbo.CustomerAccountSearchRows(@myCustomerCodeFrom, @myCustomerCodeTo, @myCustomerGroup, @myCustomerType, @myCustomerParent, @myCustomerAccountingGroup, @myName, @myTell,
		@myMobile, @myFax, @myPostalRegion, @myPostalCode, @myDescription, @myAddress, @myStartCredit_ByDocument, @myEndCredit_ByDocumen,
		@myStartCredit_NonDocument, @myEndCredit_NonDocument, @myAccountGroup, @myAccountType, @myAccountStatus, @myCurrencyUnit_Currency, @myFromDate,
		@myToDate, @myFromtime, @myToTime, @myReferID, @myBed, @myBes, @myCityID, @myVisitorID, @myFloatCod) r
	INNER JOIN dbo.Customer cu ON cu.Customer_ID = r.Customer_ID
	LEFT JOIN dbo.Customer pc ON pc.Customer_CustomerCode = cu.Customer_ParentNum AND ISNULL(pc.Customer_Recycle, 0) = 0
	LEFT JOIN dbo.CityZone cz ON cz.CityCode = cu.Customer_CityZoneID
	LEFT JOIN dbo.AccountGroup ag ON ag.AccountGroup_ID = cu.Customer_Group_AccountNum
	LEFT JOIN dbo.AccountStatus ast ON ast.AccountStatus_ID = cu.Customer_AccountStatus_ID
	LEFT JOIN dbo.AccountType aty ON aty.AccountType_ID = cu.Customer_Acccount_Type
	LEFT JOIN dbo.CurrencyUnit un ON un.CurrencyUnit_ID = cu.Customer_CurrencyUnit_ID
	LEFT JOIN dbo.CustomerGroup cg ON cg.CustomerGroup_ID = cu.Customer_Group_ID
	LEFT JOIN dbo.CustomerType ct ON ct.CustomerType_ID = cu.Customer_CustomerType_ID
	LEFT JOIN dbo.PostalRegion pr ON pr.PostalRegion_ID = cu.Customer_PostalRegion_ID
	LEFT JOIN dbo.Visitor v ON v.Visitor_Id = cu.Customer_Visitor_Id
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR r.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [RowNum], [AccountingDocDetail_Customer_ID], [LastOperation], [CRemainAmount], [parentName], [Customer_ID], [Customer_USID], [Customer_CustomerType_ID], [Customer_Group_ID], [Customer_Group_AccountNum], [Customer_Acccount_Type], [Customer_AccountStatus_ID], [Customer_Visitor_Id], [Customer_Company_ID], [Customer_PostalRegion_ID], [Customer_CurrencyUnit_ID], [Customer_ParentNum], [Customer_CustomerCode], [Customer_Address], [Customer_Credit_ByDocument], [Customer_Credit_NoDocument], [Customer_Clearing_Duration], [Customer_ShowRemAcc_FacPrint], [Customer_Description], [Customer_Delivery_Place], [Customer_Access_Password], [Customer_National_Code], [Customer_Name], [Customer_family], [Customer_Tell], [Customer_Mobile], [Customer_Fax], [Customer_Email], [Customer_Marital], [Customer_WebSite], [Customer_Postal_Code], [Customer_Duration], [Customer_Duration_Title], [Customer_BirthDate], [Customer_Clearing_Mounth], [Customer_Clearing_Week], [Customer_Remained], [Customer_Gurantee_Document], [Customer_Coding], [Customer_DateSet], [Customer_Recycle], [Customer_RecycleUSID], [Customer_EconomicCode], [Customer_RegisterNumber], [Customer_NationalNumber], [Customer_EnabledType], [Customer_Nickname], [Customer_BongahMojodiMinus], [Customer_CityZoneID], [Customer_IsActive], [Customer_SubscriptionCode], [Customer_PercentVisitor], [Customer_PercentDiscount], [Customer_MobileTwo], [Customer_PriceListID], [Customer_OtherCustomer], [CityCode], [CityName], [ParentCode], [AccountGroupName], [AccountStatusName], [AccountTypeName], [CurrencyUnitName], [CustomerGroupName], [CustomerTypeName], [PostalRegionName], [Visitor_Id], [Visitor_Name], [Visitor_Family], [Visitor_CustomerID] FROM @Result ORDER BY [RowNum];
END
GO

-- How many persons sp_CustomerAccountListWithSearchItem pages through (same filters).
CREATE OR ALTER PROCEDURE dbo.sp_CustomerAccountListWithSearchItemRowCount
	@myUSID INT,
	@myCustomerCodeFrom BIGINT,
	@myCustomerCodeTo BIGINT,
	@myCustomerGroup INT,
	@myCustomerType INT,
	@myCustomerParent BIGINT,
	@myCustomerAccountingGroup BIGINT,
	@myName NVARCHAR(30),
	@myTell NVARCHAR(20),
	@myMobile NVARCHAR(20),
	@myFax NVARCHAR(20),
	@myPostalRegion INT,
	@myPostalCode NVARCHAR(10),
	@myDescription NVARCHAR(30),
	@myAddress NVARCHAR(30),
	@myStartCredit_ByDocument DECIMAL(18,0),
	@myEndCredit_ByDocumen DECIMAL(18,0),
	@myStartCredit_NonDocument DECIMAL(18,0),
	@myEndCredit_NonDocument DECIMAL(18,0),
	@myAccountGroup INT,
	@myAccountType INT,
	@myAccountStatus INT,
	@myCurrencyUnit_Currency INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT,
	@myStartRow INT,
	@myPageSize INT,
	@myBed INT,
	@myBes INT,
	@myCityID DECIMAL(18,0),
	@myVisitorID DECIMAL(18,0),
	@myFloatCode INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowCountAll] INT NULL
	);
	INSERT INTO @Result ([RowCountAll])
	SELECT COUNT(*) FROM dbo.CustomerAccountSearchRows(@myCustomerCodeFrom, @myCustomerCodeTo, @myCustomerGroup, @myCustomerType, @myCustomerParent, @myCustomerAccountingGroup, @myName, @myTell,
		@myMobile, @myFax, @myPostalRegion, @myPostalCode, @myDescription, @myAddress, @myStartCredit_ByDocument, @myEndCredit_ByDocumen,
		@myStartCredit_NonDocument, @myEndCredit_NonDocument, @myAccountGroup, @myAccountType, @myAccountStatus, @myCurrencyUnit_Currency, @myFromDate,
		@myToDate, @myFromtime, @myToTime, @myReferID, @myBed, @myBes, @myCityID, @myVisitorID, @myFloatCode) r;
	SELECT [RowCountAll] FROM @Result;
END
GO
