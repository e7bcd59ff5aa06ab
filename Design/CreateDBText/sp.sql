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
		[bahaTamamShodeh] MONEY NULL,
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
		CASE WHEN r.Factor_ReferID = 0 THEN r.SumCount * ISNULL(o.AvgFee, 0) ELSE r.SumCount * ISNULL(a.AvgFee, 0) END,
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
		[SumBuyReturnReal] MONEY NULL,
		[SumBuyReal] MONEY NULL,
		[SumSaleReturnReal] MONEY NULL,
		[SumSaleReal] MONEY NULL,
		[sumreturnAvg] MONEY NULL,
		[sumsaleAvg] MONEY NULL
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
		SUM(CASE WHEN l.Factor_ReferID = 31 THEN l.FactorDetail_TotalAmount ELSE 0 END),
		SUM(CASE WHEN l.Factor_ReferID = 1 THEN l.FactorDetail_TotalAmount ELSE 0 END),
		SUM(CASE WHEN l.Factor_ReferID = 32 THEN l.FactorDetail_TotalAmount ELSE 0 END),
		SUM(CASE WHEN l.Factor_ReferID = 2 THEN l.FactorDetail_TotalAmount ELSE 0 END),
		SUM(CASE WHEN l.Factor_ReferID = 32 THEN l.FactorDetail_Count * ISNULL(l.AvgFee, 0) ELSE 0 END),
		SUM(CASE WHEN l.Factor_ReferID = 2 THEN l.FactorDetail_Count * ISNULL(l.AvgFee, 0) ELSE 0 END)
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
		[SumPayCheque] MONEY NULL,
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
		(SELECT SUM(ch.Check_Amount) FROM dbo.[Check] ch WHERE ch.Check_ReferID = 22 AND ISNULL(ch.Check_Recycle, 0) = 0
			AND (@Date IS NULL OR ch.Check_CalendarDate <= CAST(@Date AS DATE))
			AND EXISTS (SELECT 1 FROM dbo.CheckPerformance cp WHERE cp.CheckPerformance_CheckID = ch.Check_ID AND cp.CheckPerformance_BankID = bk.Bank_ID
				AND ISNULL(cp.CheckPerformance_Recycle, 0) = 0)),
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

-- A currency order's lines (every order's when @orderID is null) with what has been delivered of
-- them by @Todate (invoice lines tied to the order line through DeliverDetail): ordered and
-- remaining counts, fees in currency and in base currency, and the product's last buy fee; the
-- currency id once, returned as both currencyID and CurrencyID.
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
		[pid] INT NULL,
		[Product_ID] INT NULL,
		[odate] DATETIME NULL,
		[feeBase] DECIMAL(18,2) NULL,
		[CurrencyUnit_Title] NVARCHAR(MAX) NULL,
		[lastfee] DECIMAL(18,2) NULL
	);
	INSERT INTO @Result ([CurrencyOrderID], [DetailTotalAmount], [price], [Count], [DeliverDetail_OrderDetailID], [currencyPrice], [currencyID], [currencyOrderDetailID], [unitGoesID], [remainCount], [feeorder], [pid], [Product_ID], [odate], [feeBase], [CurrencyUnit_Title], [lastfee])
	SELECT o.CurrencyOrder_ID, od.CurrencyOrderDetail_TotalAmount * ISNULL(od.CurrencyOrderDetail_CurrencyPrice, 1),
		od.CurrencyOrderDetail_FeeAmount * ISNULL(od.CurrencyOrderDetail_CurrencyPrice, 1), ISNULL(od.CurrencyOrderDetail_Count, 0),
		dl.OrderDetailID, od.CurrencyOrderDetail_CurrencyPrice, od.CurrencyOrderDetail_CurrencyID, od.CurrencyOrderDetail_ID, od.UnitGoesID,
		ISNULL(od.CurrencyOrderDetail_Count, 0) - ISNULL(dl.Delivered, 0), od.CurrencyOrderDetail_FeeAmount,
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
	WHERE @orderID IS NULL OR o.CurrencyOrder_ID = @orderID;
	SELECT [CurrencyOrderID], [DetailTotalAmount], [price], [Count], [DeliverDetail_OrderDetailID], [currencyPrice], [currencyID], [currencyOrderDetailID], [unitGoesID], [remainCount], [feeorder], [currencyID] AS [CurrencyID], [pid], [Product_ID], [odate], [feeBase], [CurrencyUnit_Title], [lastfee] FROM @Result ORDER BY [currencyOrderDetailID];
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
		[SumCreaditorAmount] MONEY NULL,
		[SumDebtoreAmount] MONEY NULL,
		[AllRowCount] INT NULL
	);
	INSERT INTO @Result ([SumCreaditorAmount], [SumDebtoreAmount], [AllRowCount])
	SELECT ISNULL(SUM(j.JournalDocDetail_CreditorAmount), 0), ISNULL(SUM(j.JournalDocDetail_DebtorAmount), 0), COUNT(*)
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

-- The invoice lines the sale/buy reports filter (UcReportSaleBuy2, UcJReportSaleBuy1): user,
-- person, dates, times, invoice and request numbers, visitor, refer, product, its group and
-- parent code, the document type of the invoice's accounting document, every attribute value id
-- in @myListOfAttributeID, and the dues/tax check of the report's boxes (1 with dues, 2 with tax,
-- 3 with both, 4 without dues, 5 without tax, 6 without either, 0 all). Lines are numbered in
-- invoice order (RowNum) and each invoice is ranked (FactorNum) with the running total of the
-- invoices' amounts.
CREATE OR ALTER FUNCTION dbo.SaleBuyLines(@myUsers INT, @myCustomerID INT, @myFromDate DATE, @myToDate DATE, @myFromNumber INT,
	@myToNumber INT, @myFromtime TIME, @myToTime TIME, @myVisitorID INT, @myReferID INT, @myProductID INT, @myProductGroupID INT,
	@myProductParentCode NVARCHAR(18), @myAvarezMalitCheck INT, @myDocumentTypeID INT, @myRequestNumberStart DECIMAL(18,0),
	@myRequestNumberEnd DECIMAL(18,0), @myListOfAttributeID NVARCHAR(100))
RETURNS TABLE
AS
RETURN
	WITH lines AS (
		SELECT f.Factor_ID, f.Factor_FactorNum, f.Factor_FactorDate, f.Factor_DateSet, f.Factor_CustomerID, f.Factor_VisitorID, f.Factor_USID,
			f.Factor_ReferID, f.Factor_TotalTax, f.Factor_TotalDues, f.Factor_TotalDiscount, f.Factor_TotalAmount, f.Factor_RequestID,
			f.Factor_HavaleID, f.Factor_EditID, f.Factor_Description, f.Factor_CompanyID, f.Factor_ClearStatus, f.Factor_ClearingDate,
			f.Factor_AccountDocID, f.Factor_RequestNumber, f.Factor_VisitorPercent AS FactorVisitorPercent, f.Factor_VisitorAmount AS FactorVisitorAmount,
			fd.FactorDetail_ID, fd.FactorDetail_ReferFactoDetailID, fd.FactorDetail_ProductID, fd.FactorDetail_StoreID, fd.FactorDetail_Count,
			fd.FactorDetail_TotalCurrencyAmount, fd.FactorDetail_DiscountPercent1, fd.FactorDetail_DiscountAmount1, fd.FactorDetail_ClearingDuration,
			fd.FactorDetail_FeeAmount, fd.FactorDetail_TotalAmount, fd.FactorDetail_Description, fd.FactorDetail_ExpireDate,
			fd.FactorDetail_DiscountPercent12, fd.FactorDetail_DiscountAmount12, fd.FactorDetail_TaxPercent, fd.FactorDetail_TaxAmount,
			fd.Factor_VisitorPercent, fd.Factor_VisitorAmount, fd.FactorDetail_DuesPercent, fd.FactorDetail_DuesAmount, fd.FactorDetail_CurrencyID,
			fd.FactorDetail_CurrencyPrice, fd.FactorDetail_ProductUnit,
			ISNULL(fd.FactorDetail_TotalAmount, 0) * CASE WHEN fd.FactorDetail_CurrencyID > 1 THEN ISNULL(fd.FactorDetail_CurrencyPrice, 1) ELSE 1 END AS LineAmount,
			d.AccountingDocument_IDCode, d.AccountingDocument_DocumentType
		FROM dbo.FactorDetail fd
		INNER JOIN dbo.Factor f ON f.Factor_ID = fd.FactorDetail_FactorID
		LEFT JOIN dbo.Product p ON p.Product_ID = fd.FactorDetail_ProductID
		LEFT JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = f.Factor_AccountDocID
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
			AND (@myDocumentTypeID IS NULL OR d.AccountingDocument_DocumentType = @myDocumentTypeID)
			AND (@myRequestNumberStart IS NULL OR f.Factor_RequestNumber >= @myRequestNumberStart)
			AND (@myRequestNumberEnd IS NULL OR f.Factor_RequestNumber <= @myRequestNumberEnd)
			AND (ISNULL(@myAvarezMalitCheck, 0) = 0
				OR (@myAvarezMalitCheck = 1 AND ISNULL(f.Factor_TotalDues, 0) <> 0)
				OR (@myAvarezMalitCheck = 2 AND ISNULL(f.Factor_TotalTax, 0) <> 0)
				OR (@myAvarezMalitCheck = 3 AND ISNULL(f.Factor_TotalDues, 0) <> 0 AND ISNULL(f.Factor_TotalTax, 0) <> 0)
				OR (@myAvarezMalitCheck = 4 AND ISNULL(f.Factor_TotalDues, 0) = 0)
				OR (@myAvarezMalitCheck = 5 AND ISNULL(f.Factor_TotalTax, 0) = 0)
				OR (@myAvarezMalitCheck = 6 AND ISNULL(f.Factor_TotalDues, 0) = 0 AND ISNULL(f.Factor_TotalTax, 0) = 0))
			AND (ISNULL(@myListOfAttributeID, '') = '' OR (SELECT COUNT(*) FROM dbo.FactorDetailAttribute fa
				WHERE fa.FactorDetailAttribute_FacrorDetailID = fd.FactorDetail_ID AND ISNULL(fa.FactorDetailAttribute_Recycle, 0) = 0
					AND ',' + REPLACE(@myListOfAttributeID, ' ', '') + ',' LIKE '%,' + CAST(fa.FactorDetailAttribute_AttributeValueID AS VARCHAR(12)) + ',%')
				= LEN(@myListOfAttributeID) - LEN(REPLACE(@myListOfAttributeID, ',', '')) + 1)
	), ranked AS (
		SELECT l.*,
			ROW_NUMBER() OVER (ORDER BY l.Factor_FactorDate, l.Factor_FactorNum, l.Factor_ID, l.FactorDetail_ID) AS RowNum,
			DENSE_RANK() OVER (ORDER BY l.Factor_FactorDate, l.Factor_FactorNum, l.Factor_ID) AS FactorRank,
			ROW_NUMBER() OVER (PARTITION BY l.Factor_ID ORDER BY l.FactorDetail_ID) AS LineOfFactor
		FROM lines l
	)
	SELECT r.*,
		SUM(CASE WHEN r.LineOfFactor = 1 THEN ISNULL(r.Factor_TotalAmount, 0) ELSE 0 END)
			OVER (ORDER BY r.FactorRank, r.LineOfFactor ROWS UNBOUNDED PRECEDING) AS RemainRunningTotal
	FROM ranked r;
GO

-- The invoice lines of dbo.SaleBuyLines (no request numbers) that the sale/buy detail report
-- pages through, in its order, with the running total of the lines' amounts.
CREATE OR ALTER FUNCTION dbo.SaleBuyDetailRows(@myUsers INT, @myCustomerID INT, @myFromDate DATE, @myToDate DATE, @myFromNumber INT, @myToNumber INT, @myFromtime TIME,
	@myToTime TIME, @myVisitorID INT, @myReferID INT, @myProductID INT, @myProductGroupID INT, @myProductParentCode NVARCHAR(18), @myAvarezMalitCheck INT,
	@myDocumentTypeID INT, @myListOfAttributeID NVARCHAR(100))
RETURNS TABLE
AS
RETURN
	SELECT s.FactorDetail_ID, s.FactorDetail_TotalAmount, s.RowNum,
		SUM(ISNULL(s.FactorDetail_TotalAmount, 0)) OVER (ORDER BY s.RowNum ROWS UNBOUNDED PRECEDING) AS RemainRunningTotal
	FROM dbo.SaleBuyLines(@myUsers, @myCustomerID, @myFromDate, @myToDate, @myFromNumber, @myToNumber, @myFromtime, @myToTime, @myVisitorID, @myReferID,
		@myProductID, @myProductGroupID, @myProductParentCode, @myAvarezMalitCheck, @myDocumentTypeID, NULL, NULL, @myListOfAttributeID) s;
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
-- person group, casual buyer (OtherCustomer), visitor, document type and attribute values; a
-- line without a product has Product_ID 0.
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
	@myListOfAttributeID NVARCHAR(100),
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
		fd.FactorDetail_ReferFactoDetailID, p.Product_Name, ISNULL(fd.FactorDetail_ProductID, 0), p.Product_Code, fd.FactorDetail_ID, f.Factor_ID, f.Factor_FactorNum,
		cu.Customer_family, cu.Customer_Name, cu.Customer_Postal_Code, r.RowNum, cu.Customer_Coding, cu.Customer_CustomerCode
	FROM dbo.SaleBuyDetailRows(@myUsers, @myCustomerID, @myFromDate, @myToDate, @myFromNumber, @myToNumber, @myFromtime, @myToTime, @myVisitorID, @myReferID,
		@myProductID, @myProductGroupID, @myProductParentCode, @myAvarezMalitCheck, @myDocumentTypeID, @myListOfAttributeID) r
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
CREATE OR ALTER PROCEDURE dbo.sp_CustomerCardexDetailRowCount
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
CREATE OR ALTER PROCEDURE dbo.sp_PrintNumeratorRowCount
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
CREATE OR ALTER FUNCTION dbo.CustomerCardexHeaderRows(@myUsers INT, @myCustomerCoding BIGINT, @mycustomer_ID INT, @myParentCustomer BIGINT,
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
CREATE OR ALTER PROCEDURE dbo.sp_CustomerCardex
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
CREATE OR ALTER PROCEDURE dbo.sp_CustomerRemainAmountAll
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
CREATE OR ALTER PROCEDURE dbo.sp_CustomerAccountLastTop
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
CREATE OR ALTER PROCEDURE dbo.sp_CustomerAccountList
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
CREATE OR ALTER PROCEDURE dbo.sp_CustomerCheckStatus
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
CREATE OR ALTER PROCEDURE dbo.sp_NumeratorPrintDoNotUse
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

-- Count and total (in base currency) of the invoice lines sp_SaleBuyDetail pages through.
CREATE OR ALTER PROCEDURE dbo.sp_SaleBuyDetailRowCount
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
	@myListOfAttributeID NVARCHAR(100),
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[CountAllRow] INT NULL,
		[TotalAmountAll] MONEY NULL
	);
	INSERT INTO @Result ([CountAllRow], [TotalAmountAll])
	SELECT COUNT(*), ISNULL(SUM(s.LineAmount), 0)
	FROM dbo.SaleBuyLines(@myUsers, @myCustomerID, @myFromDate, @myToDate, @myFromNumber, @myToNumber, @myFromtime, @myToTime,
		@myVisitorID, @myReferID, @myProductID, @myProductGroupID, @myProductParentCode, @myAvarezMalitCheck, @myDocumentTypeID, NULL, NULL, @myListOfAttributeID) s;
	SELECT [CountAllRow], [TotalAmountAll] FROM @Result;
END
GO

-- The invoices of the sale/buy list, one page of them (RowNum ranks an invoice; each of its lines
-- is a row), with person, visitor, store, unit, document type and the running total of the
-- invoices' amounts.
CREATE OR ALTER PROCEDURE dbo.sp_SaleBuyHeader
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
	@myDocumentTypeID INT,
	@myRequestNumberStart DECIMAL(18,0),
	@myRequestNumberEnd DECIMAL(18,0),
	@myAvarezMalitCheck INT,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowNum] BIGINT NOT NULL,
		[Factor_ID] INT NULL,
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
		[Product_Name] NVARCHAR(MAX) NULL,
		[Product_ID] INT NULL,
		[Product_Code] BIGINT NULL,
		[FactorDetail_ID] INT NOT NULL,
		[Factor_FactorNum] MONEY NULL,
		[Customer_family] NVARCHAR(MAX) NULL,
		[Customer_Name] NVARCHAR(MAX) NULL,
		[Customer_CustomerCode] BIGINT NULL,
		[Customer_Remained] DECIMAL(18,2) NULL,
		[TaxDues] MONEY NULL,
		[Factor_RequestNumber] DECIMAL(18,0) NULL,
		[Factor_VisitorID] INT NULL,
		[Factor_USID] INT NULL,
		[Factor_TotalTax] MONEY NULL,
		[Factor_TotalDues] MONEY NULL,
		[Factor_TotalDiscount] MONEY NULL,
		[Factor_TotalAmount] MONEY NULL,
		[Factor_RequestID] NVARCHAR(MAX) NULL,
		[Factor_HavaleID] INT NULL,
		[Factor_EditID] INT NULL,
		[Factor_Description] NVARCHAR(MAX) NULL,
		[Factor_CustomerID] INT NULL,
		[Factor_CompanyID] INT NULL,
		[Factor_ClearStatus] INT NULL,
		[Factor_ClearingDate] DATETIME NULL,
		[AccountingDocument_IDCode] MONEY NULL,
		[Factor_AccountDocID] INT NULL
	);
	INSERT INTO @Result ([RowNum], [Factor_ID], [DocumentType_Title], [FactorDetail_Count], [FactorDetail_CurrencyPrice], [FactorDetail_CurrencyID], [FactorDetail_FeeAmount], [Visitor_Family], [Visitor_Name], [RemainRunningTotal], [Storage_Name], [FactorDetail_ExpireDate], [Factor_FactorDate], [Unit_Unit], [FactorDetail_DuesPercent], [FactorDetail_DuesAmount], [FactorDetail_TaxPercent], [FactorDetail_TaxAmount], [FactorDetail_Description], [FactorDetail_TotalAmount], [FactorDetail_ClearingDuration], [FactorDetail_DiscountPercent12], [FactorDetail_DiscountAmount12], [FactorDetail_DiscountAmount1], [FactorDetail_DiscountPercent1], [FactorDetail_TotalCurrencyAmount], [Factor_VisitorPercent], [Factor_VisitorAmount], [FactorDetail_StoreID], [Product_Name], [Product_ID], [Product_Code], [FactorDetail_ID], [Factor_FactorNum], [Customer_family], [Customer_Name], [Customer_CustomerCode], [Customer_Remained], [TaxDues], [Factor_RequestNumber], [Factor_VisitorID], [Factor_USID], [Factor_TotalTax], [Factor_TotalDues], [Factor_TotalDiscount], [Factor_TotalAmount], [Factor_RequestID], [Factor_HavaleID], [Factor_EditID], [Factor_Description], [Factor_CustomerID], [Factor_CompanyID], [Factor_ClearStatus], [Factor_ClearingDate], [AccountingDocument_IDCode], [Factor_AccountDocID])
	SELECT s.FactorRank, s.Factor_ID, dt.DocumentType_Title, s.FactorDetail_Count, s.FactorDetail_CurrencyPrice, s.FactorDetail_CurrencyID,
		s.FactorDetail_FeeAmount, v.Visitor_Family, v.Visitor_Name, s.RemainRunningTotal, st.Storage_Name, s.FactorDetail_ExpireDate,
		s.Factor_FactorDate, u.Unit_Unit, s.FactorDetail_DuesPercent, s.FactorDetail_DuesAmount, s.FactorDetail_TaxPercent, s.FactorDetail_TaxAmount,
		s.FactorDetail_Description, s.FactorDetail_TotalAmount, s.FactorDetail_ClearingDuration, s.FactorDetail_DiscountPercent12,
		s.FactorDetail_DiscountAmount12, s.FactorDetail_DiscountAmount1, s.FactorDetail_DiscountPercent1, s.FactorDetail_TotalCurrencyAmount,
		s.FactorVisitorPercent, s.FactorVisitorAmount, s.FactorDetail_StoreID, p.Product_Name, p.Product_ID, p.Product_Code, s.FactorDetail_ID,
		s.Factor_FactorNum, c.Customer_family, c.Customer_Name, c.Customer_CustomerCode, c.Customer_Remained,
		ISNULL(s.Factor_TotalTax, 0) + ISNULL(s.Factor_TotalDues, 0), s.Factor_RequestNumber, s.Factor_VisitorID, s.Factor_USID,
		s.Factor_TotalTax, s.Factor_TotalDues, s.Factor_TotalDiscount, s.Factor_TotalAmount, s.Factor_RequestID, s.Factor_HavaleID, s.Factor_EditID,
		s.Factor_Description, s.Factor_CustomerID, s.Factor_CompanyID, s.Factor_ClearStatus, s.Factor_ClearingDate, s.AccountingDocument_IDCode,
		s.Factor_AccountDocID
	FROM dbo.SaleBuyLines(@myUsers, @myCustomerID, @myFromDate, @myToDate, @myFromNumber, @myToNumber, @myFromtime, @myToTime,
		@myVisitorID, @myReferID, @myProductID, NULL, NULL, @myAvarezMalitCheck, @myDocumentTypeID, @myRequestNumberStart, @myRequestNumberEnd, NULL) s
	LEFT JOIN dbo.Product p ON p.Product_ID = s.FactorDetail_ProductID
	LEFT JOIN dbo.Customer c ON c.Customer_ID = s.Factor_CustomerID
	LEFT JOIN dbo.Visitor v ON v.Visitor_Id = s.Factor_VisitorID
	LEFT JOIN dbo.Storage st ON st.Storage_ID = s.FactorDetail_StoreID
	LEFT JOIN dbo.Unit u ON u.Unit_ID = ISNULL(s.FactorDetail_ProductUnit, p.Product_UnitFirst_ID)
	LEFT JOIN dbo.DocumentType dt ON dt.DocumentType_ID = s.AccountingDocument_DocumentType
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR s.FactorRank BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [RowNum], [Factor_ID], [DocumentType_Title], [FactorDetail_Count], [FactorDetail_CurrencyPrice], [FactorDetail_CurrencyID], [FactorDetail_FeeAmount], [Visitor_Family], [Visitor_Name], [RemainRunningTotal], [Storage_Name], [FactorDetail_ExpireDate], [Factor_FactorDate], [Unit_Unit], [FactorDetail_DuesPercent], [FactorDetail_DuesAmount], [FactorDetail_TaxPercent], [FactorDetail_TaxAmount], [FactorDetail_Description], [FactorDetail_TotalAmount], [FactorDetail_ClearingDuration], [FactorDetail_DiscountPercent12], [FactorDetail_DiscountAmount12], [FactorDetail_DiscountAmount1], [FactorDetail_DiscountPercent1], [FactorDetail_TotalCurrencyAmount], [Factor_VisitorPercent], [Factor_VisitorAmount], [FactorDetail_StoreID], [Product_Name], [Product_ID], [Product_Code], [FactorDetail_ID], [Factor_FactorNum], [Customer_family], [Customer_Name], [Customer_CustomerCode], [Customer_Remained], [TaxDues], [Factor_RequestNumber], [Factor_VisitorID], [Factor_USID], [Factor_TotalTax], [Factor_TotalDues], [Factor_TotalDiscount], [Factor_TotalAmount], [Factor_RequestID], [Factor_HavaleID], [Factor_EditID], [Factor_Description], [Factor_CustomerID], [Factor_CompanyID], [Factor_ClearStatus], [Factor_ClearingDate], [AccountingDocument_IDCode], [Factor_AccountDocID] FROM @Result ORDER BY [RowNum], [FactorDetail_ID];
END
GO

-- Count of invoices and total of their amounts that sp_SaleBuyHeader pages through.
CREATE OR ALTER PROCEDURE dbo.sp_SaleBuyHeaderRowCount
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
	@myDocumentTypeID INT,
	@myRequestNumberStart DECIMAL(18,0),
	@myRequestNumberEnd DECIMAL(18,0),
	@myAvarezMalitCheck INT,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[TotalAmountAll] MONEY NULL,
		[CountAllRow] INT NULL
	);
	INSERT INTO @Result ([TotalAmountAll], [CountAllRow])
	SELECT ISNULL(SUM(CASE WHEN s.LineOfFactor = 1 THEN ISNULL(s.Factor_TotalAmount, 0) ELSE 0 END), 0), COUNT(DISTINCT s.Factor_ID)
	FROM dbo.SaleBuyLines(@myUsers, @myCustomerID, @myFromDate, @myToDate, @myFromNumber, @myToNumber, @myFromtime, @myToTime,
		@myVisitorID, @myReferID, @myProductID, NULL, NULL, @myAvarezMalitCheck, @myDocumentTypeID, @myRequestNumberStart, @myRequestNumberEnd, NULL) s;
	SELECT [TotalAmountAll], [CountAllRow] FROM @Result;
END
GO

-- The accounting documents the document search filters: user, a line's person or account,
-- the visitor of the invoice the document was made for, dates, times, numbers, refer, status
-- (@myReferStatus: comma list of 0 temporary, 1 permanent, 2 definite), deleted ones with
-- @myRecycle, document type, the document's total (its debtor lines in base currency) between
-- the amounts, and the document's or a line's description; numbered by date and number.
CREATE OR ALTER FUNCTION dbo.SeeDocumentRows(@myUsers INT, @myCustomer_ID INT, @myCustomerCoding BIGINT, @myvisitorId INT, @myFromDate DATE,
	@myToDate DATE, @myFromtime TIME, @myToTime TIME, @myFromNumber DECIMAL(18,0), @myToNumber DECIMAL(18,0), @myReferID INT,
	@myReferStatus NVARCHAR(100), @myRecycle BIT, @myDocumentTypeID INT, @myFromAmount DECIMAL(18,0), @myToAmount DECIMAL(18,0),
	@myDescriptionAll NVARCHAR(450), @myDescriptionRow NVARCHAR(450))
RETURNS TABLE
AS
RETURN
	WITH docs AS (
		SELECT d.AccountingDocument_ID, d.AccountingDocument_Number, d.AccountingDocument_ReferID, d.AccountingDocument_Recycle,
			d.AccountingDocument_DefinateStatus, d.AccountingDocument_DateSet, d.AccountingDocument_IDCode, d.AccountingDocument_Description,
			d.AccountingDocument_DateDoc, d.AccountingDocument_DocumentType,
			(SELECT SUM(ISNULL(dd.AccountingDocDetail_DebtorAmount, 0) * CASE WHEN dd.AccountingDocDetail_CurrencyID > 1 THEN ISNULL(dd.AccountingDocDetail_CurrencyPrice, 1) ELSE 1 END)
				FROM dbo.AccountingDocDetail dd WHERE dd.AccountingDocDetail_AccDocumentID = d.AccountingDocument_ID) AS totalAmount
		FROM dbo.AccountingDocument d
		WHERE (ISNULL(@myRecycle, 0) = 1 OR ISNULL(d.AccountingDocument_Recycle, 0) = 0)
			AND (@myUsers IS NULL OR d.AccountingDocument_USID = @myUsers)
			AND (@myFromDate IS NULL OR CAST(d.AccountingDocument_DateDoc AS DATE) >= @myFromDate)
			AND (@myToDate IS NULL OR CAST(d.AccountingDocument_DateDoc AS DATE) <= @myToDate)
			AND (@myFromtime IS NULL OR CAST(d.AccountingDocument_DateSet AS TIME) >= @myFromtime)
			AND (@myToTime IS NULL OR CAST(d.AccountingDocument_DateSet AS TIME) <= @myToTime)
			AND (@myFromNumber IS NULL OR d.AccountingDocument_Number >= @myFromNumber)
			AND (@myToNumber IS NULL OR d.AccountingDocument_Number <= @myToNumber)
			AND (@myReferID IS NULL OR d.AccountingDocument_ReferID = @myReferID)
			AND (ISNULL(@myReferStatus, '') = '' OR ',' + @myReferStatus + ',' LIKE '%,' + CAST(ISNULL(d.AccountingDocument_DefinateStatus, 0) AS NVARCHAR(10)) + ',%')
			AND (@myDocumentTypeID IS NULL OR d.AccountingDocument_DocumentType = @myDocumentTypeID)
			AND (ISNULL(@myDescriptionAll, '') = '' OR d.AccountingDocument_Description LIKE '%' + @myDescriptionAll + '%')
			AND (ISNULL(@myDescriptionRow, '') = '' OR EXISTS (SELECT 1 FROM dbo.AccountingDocDetail dd
				WHERE dd.AccountingDocDetail_AccDocumentID = d.AccountingDocument_ID AND dd.AccountingDocDetail_Description LIKE '%' + @myDescriptionRow + '%'))
			AND (@myCustomer_ID IS NULL AND @myCustomerCoding IS NULL OR EXISTS (SELECT 1 FROM dbo.AccountingDocDetail dd
				WHERE dd.AccountingDocDetail_AccDocumentID = d.AccountingDocument_ID
					AND (@myCustomer_ID IS NULL OR dd.AccountingDocDetail_Customer_ID = @myCustomer_ID)
					AND (@myCustomerCoding IS NULL OR dd.AccountingDocDetail_Coding = @myCustomerCoding)))
			AND (@myvisitorId IS NULL OR EXISTS (SELECT 1 FROM dbo.Factor f
				WHERE f.Factor_AccountDocID = d.AccountingDocument_ID AND f.Factor_VisitorID = @myvisitorId))
	)
	SELECT x.*, ROW_NUMBER() OVER (ORDER BY x.AccountingDocument_DateDoc, x.AccountingDocument_Number, x.AccountingDocument_ID) AS RowNum
	FROM docs x
	WHERE (@myFromAmount IS NULL OR ISNULL(x.totalAmount, 0) >= @myFromAmount)
		AND (@myToAmount IS NULL OR ISNULL(x.totalAmount, 0) <= @myToAmount);
GO

-- One page of the accounting documents the document search (UcReportSearchAccountDoc) filters.
CREATE OR ALTER PROCEDURE dbo.sp_SeeDocumentList
	@myUSID INT,
	@myUsers INT,
	@myCustomer_ID INT,
	@myCustomerCoding BIGINT,
	@myvisitorId INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myFromNumber DECIMAL(18,0),
	@myToNumber DECIMAL(18,0),
	@myReferID INT,
	@myReferStatus NVARCHAR(100),
	@myRecycle BIT,
	@myDocumentTypeID INT,
	@myFromAmount DECIMAL(18,0),
	@myToAmount DECIMAL(18,0),
	@myStartRow INT,
	@myPageSize INT,
	@myDescriptionAll NVARCHAR(450),
	@myDescriptionRow NVARCHAR(450)
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[AccountingDocument_Number] INT NULL,
		[AccountingDocument_ReferID] INT NULL,
		[totalAmount] MONEY NULL,
		[DocumentType_Title] NVARCHAR(MAX) NULL,
		[AccountingDocument_Recycle] BIT NULL,
		[AccountingDocument_DefinateStatus] INT NULL,
		[AccountingDocument_DateSet] DATETIME NULL,
		[AccountingDocument_IDCode] MONEY NULL,
		[Refer_Name] NVARCHAR(MAX) NULL,
		[AccountingDocument_Description] NVARCHAR(MAX) NULL,
		[AccountingDocument_ID] INT NULL,
		[AccountingDocument_DateDoc] DATETIME NULL,
		[RowNum] BIGINT NULL
	);
	INSERT INTO @Result ([AccountingDocument_Number], [AccountingDocument_ReferID], [totalAmount], [DocumentType_Title], [AccountingDocument_Recycle], [AccountingDocument_DefinateStatus], [AccountingDocument_DateSet], [AccountingDocument_IDCode], [Refer_Name], [AccountingDocument_Description], [AccountingDocument_ID], [AccountingDocument_DateDoc], [RowNum])
	SELECT s.AccountingDocument_Number, s.AccountingDocument_ReferID, s.totalAmount, dt.DocumentType_Title, s.AccountingDocument_Recycle,
		s.AccountingDocument_DefinateStatus, s.AccountingDocument_DateSet, s.AccountingDocument_IDCode, r.Refer_Name, s.AccountingDocument_Description,
		s.AccountingDocument_ID, s.AccountingDocument_DateDoc, s.RowNum
	FROM dbo.SeeDocumentRows(@myUsers, @myCustomer_ID, @myCustomerCoding, @myvisitorId, @myFromDate, @myToDate, @myFromtime, @myToTime,
		@myFromNumber, @myToNumber, @myReferID, @myReferStatus, @myRecycle, @myDocumentTypeID, @myFromAmount, @myToAmount, @myDescriptionAll,
		@myDescriptionRow) s
	LEFT JOIN dbo.Refer r ON r.Refer_ID = s.AccountingDocument_ReferID
	LEFT JOIN dbo.DocumentType dt ON dt.DocumentType_ID = s.AccountingDocument_DocumentType
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR s.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [AccountingDocument_Number], [AccountingDocument_ReferID], [totalAmount], [DocumentType_Title], [AccountingDocument_Recycle], [AccountingDocument_DefinateStatus], [AccountingDocument_DateSet], [AccountingDocument_IDCode], [Refer_Name], [AccountingDocument_Description], [AccountingDocument_ID], [AccountingDocument_DateDoc], [RowNum] FROM @Result ORDER BY [RowNum];
END
GO

-- The same page when a description filter is given (the caller switches to it then).
CREATE OR ALTER PROCEDURE dbo.sp_SeeDocumentListDescription
	@myUSID INT,
	@myUsers INT,
	@myCustomer_ID INT,
	@myCustomerCoding BIGINT,
	@myvisitorId INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myFromNumber DECIMAL(18,0),
	@myToNumber DECIMAL(18,0),
	@myReferID INT,
	@myReferStatus NVARCHAR(100),
	@myRecycle BIT,
	@myDocumentTypeID INT,
	@myFromAmount DECIMAL(18,0),
	@myToAmount DECIMAL(18,0),
	@myStartRow INT,
	@myPageSize INT,
	@myDescriptionAll NVARCHAR(450),
	@myDescriptionRow NVARCHAR(450)
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[AccountingDocument_Number] INT NULL,
		[AccountingDocument_ReferID] INT NULL,
		[totalAmount] MONEY NULL,
		[DocumentType_Title] NVARCHAR(MAX) NULL,
		[AccountingDocument_Recycle] BIT NULL,
		[AccountingDocument_DefinateStatus] INT NULL,
		[AccountingDocument_DateSet] DATETIME NULL,
		[AccountingDocument_IDCode] MONEY NULL,
		[Refer_Name] NVARCHAR(MAX) NULL,
		[AccountingDocument_Description] NVARCHAR(MAX) NULL,
		[AccountingDocument_ID] INT NULL,
		[AccountingDocument_DateDoc] DATETIME NULL,
		[RowNum] BIGINT NULL
	);
	INSERT INTO @Result ([AccountingDocument_Number], [AccountingDocument_ReferID], [totalAmount], [DocumentType_Title], [AccountingDocument_Recycle], [AccountingDocument_DefinateStatus], [AccountingDocument_DateSet], [AccountingDocument_IDCode], [Refer_Name], [AccountingDocument_Description], [AccountingDocument_ID], [AccountingDocument_DateDoc], [RowNum])
	SELECT s.AccountingDocument_Number, s.AccountingDocument_ReferID, s.totalAmount, dt.DocumentType_Title, s.AccountingDocument_Recycle,
		s.AccountingDocument_DefinateStatus, s.AccountingDocument_DateSet, s.AccountingDocument_IDCode, r.Refer_Name, s.AccountingDocument_Description,
		s.AccountingDocument_ID, s.AccountingDocument_DateDoc, s.RowNum
	FROM dbo.SeeDocumentRows(@myUsers, @myCustomer_ID, @myCustomerCoding, @myvisitorId, @myFromDate, @myToDate, @myFromtime, @myToTime,
		@myFromNumber, @myToNumber, @myReferID, @myReferStatus, @myRecycle, @myDocumentTypeID, @myFromAmount, @myToAmount, @myDescriptionAll,
		@myDescriptionRow) s
	LEFT JOIN dbo.Refer r ON r.Refer_ID = s.AccountingDocument_ReferID
	LEFT JOIN dbo.DocumentType dt ON dt.DocumentType_ID = s.AccountingDocument_DocumentType
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR s.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [AccountingDocument_Number], [AccountingDocument_ReferID], [totalAmount], [DocumentType_Title], [AccountingDocument_Recycle], [AccountingDocument_DefinateStatus], [AccountingDocument_DateSet], [AccountingDocument_IDCode], [Refer_Name], [AccountingDocument_Description], [AccountingDocument_ID], [AccountingDocument_DateDoc], [RowNum] FROM @Result ORDER BY [RowNum];
END
GO

-- How many documents sp_SeeDocumentList pages through (same filters).
CREATE OR ALTER PROCEDURE dbo.sp_SeeDocumentListRowCount
	@myUSID INT,
	@myUsers INT,
	@myCustomer_ID INT,
	@myCustomerCoding BIGINT,
	@myvisitorId INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myFromNumber DECIMAL(18,0),
	@myToNumber DECIMAL(18,0),
	@myReferID INT,
	@myReferStatus NVARCHAR(100),
	@myRecycle BIT,
	@myDocumentTypeID INT,
	@myFromAmount DECIMAL(18,0),
	@myToAmount DECIMAL(18,0),
	@myStartRow INT,
	@myPageSize INT,
	@myDescriptionAll NVARCHAR(450),
	@myDescriptionRow NVARCHAR(450)
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowCountAll] INT NULL
	);
	INSERT INTO @Result ([RowCountAll])
	SELECT COUNT(*)
	FROM dbo.SeeDocumentRows(@myUsers, @myCustomer_ID, @myCustomerCoding, @myvisitorId, @myFromDate, @myToDate, @myFromtime, @myToTime,
		@myFromNumber, @myToNumber, @myReferID, @myReferStatus, @myRecycle, @myDocumentTypeID, @myFromAmount, @myToAmount, @myDescriptionAll,
		@myDescriptionRow) s;
	SELECT [RowCountAll] FROM @Result;
END
GO

-- How many documents sp_SeeDocumentListDescription pages through (same filters).
CREATE OR ALTER PROCEDURE dbo.sp_SeeDocumentListRowCountDescription
	@myUSID INT,
	@myUsers INT,
	@myCustomer_ID INT,
	@myCustomerCoding BIGINT,
	@myvisitorId INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myFromNumber DECIMAL(18,0),
	@myToNumber DECIMAL(18,0),
	@myReferID INT,
	@myReferStatus NVARCHAR(100),
	@myRecycle BIT,
	@myDocumentTypeID INT,
	@myFromAmount DECIMAL(18,0),
	@myToAmount DECIMAL(18,0),
	@myStartRow INT,
	@myPageSize INT,
	@myDescriptionAll NVARCHAR(450),
	@myDescriptionRow NVARCHAR(450)
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowCountAll] INT NULL
	);
	INSERT INTO @Result ([RowCountAll])
	SELECT COUNT(*)
	FROM dbo.SeeDocumentRows(@myUsers, @myCustomer_ID, @myCustomerCoding, @myvisitorId, @myFromDate, @myToDate, @myFromtime, @myToTime,
		@myFromNumber, @myToNumber, @myReferID, @myReferStatus, @myRecycle, @myDocumentTypeID, @myFromAmount, @myToAmount, @myDescriptionAll,
		@myDescriptionRow) s;
	SELECT [RowCountAll] FROM @Result;
END
GO

-- The invoices the invoice search (UcReportSearchFactor) and the clearing-date list
-- (UcReportClearingDateFactor) filter: user, person, visitor, dates, clearing dates, times,
-- numbers, refer, deleted state (@myRecycle null: all), the document type of the invoice's
-- accounting document, request numbers, delivery note made or not (@myFactorHavale) and clearing
-- state (@myTypeClearing 1 not cleared, 2 cleared); numbered newest first.
CREATE OR ALTER FUNCTION dbo.FactorListRows(@myUsers INT, @myCustomerID INT, @myvisitorId INT, @myFromDate DATE, @myToDate DATE,
	@myFromDateClearing DATE, @myToDateClearing DATE, @myFromtime TIME, @myToTime TIME, @myFromNumber INT, @myToNumber INT,
	@myReferID INT, @myRecycle BIT, @myDocumentTypeID INT, @myRequestNumberStart DECIMAL(18,0), @myRequestNumberEnd DECIMAL(18,0),
	@myFactorHavale BIT, @myTypeClearing INT)
RETURNS TABLE
AS
RETURN
	SELECT f.Factor_ID, f.Factor_FactorDate, f.Factor_FactorNum, f.Factor_DateSet, f.Factor_TotalAmount, f.Factor_ReferID, f.Factor_Recycle,
		f.Factor_RequestNumber, f.Factor_TotalDues, f.Factor_TotalTax, f.Factor_CustomerID, f.Factor_VisitorID, f.Factor_ClearingDate,
		f.Factor_ClearStatus, d.AccountingDocument_DocumentType,
		(SELECT TOP 1 fd.FactorDetail_CurrencyID FROM dbo.FactorDetail fd WHERE fd.FactorDetail_FactorID = f.Factor_ID ORDER BY fd.FactorDetail_ID) AS CurrencyID,
		ROW_NUMBER() OVER (ORDER BY f.Factor_FactorDate DESC, f.Factor_FactorNum DESC, f.Factor_ID DESC) AS RowNum
	FROM dbo.Factor f
	LEFT JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = f.Factor_AccountDocID
	WHERE (@myRecycle IS NULL OR ISNULL(f.Factor_Recycle, 0) = @myRecycle)
		AND (@myUsers IS NULL OR f.Factor_USID = @myUsers)
		AND (@myCustomerID IS NULL OR f.Factor_CustomerID = @myCustomerID)
		AND (@myvisitorId IS NULL OR f.Factor_VisitorID = @myvisitorId)
		AND (@myFromDate IS NULL OR CAST(f.Factor_FactorDate AS DATE) >= @myFromDate)
		AND (@myToDate IS NULL OR CAST(f.Factor_FactorDate AS DATE) <= @myToDate)
		AND (@myFromDateClearing IS NULL OR CAST(f.Factor_ClearingDate AS DATE) >= @myFromDateClearing)
		AND (@myToDateClearing IS NULL OR CAST(f.Factor_ClearingDate AS DATE) <= @myToDateClearing)
		AND (@myFromtime IS NULL OR CAST(f.Factor_DateSet AS TIME) >= @myFromtime)
		AND (@myToTime IS NULL OR CAST(f.Factor_DateSet AS TIME) <= @myToTime)
		AND (@myFromNumber IS NULL OR f.Factor_FactorNum >= @myFromNumber)
		AND (@myToNumber IS NULL OR f.Factor_FactorNum <= @myToNumber)
		AND (@myReferID IS NULL OR f.Factor_ReferID = @myReferID)
		AND (@myDocumentTypeID IS NULL OR d.AccountingDocument_DocumentType = @myDocumentTypeID)
		AND (@myRequestNumberStart IS NULL OR f.Factor_RequestNumber >= @myRequestNumberStart)
		AND (@myRequestNumberEnd IS NULL OR f.Factor_RequestNumber <= @myRequestNumberEnd)
		AND (@myFactorHavale IS NULL OR (@myFactorHavale = 1 AND ISNULL(f.Factor_HavaleID, 0) > 0) OR (@myFactorHavale = 0 AND ISNULL(f.Factor_HavaleID, 0) = 0))
		AND (@myTypeClearing IS NULL OR (@myTypeClearing = 1 AND ISNULL(f.Factor_ClearStatus, 0) <> 2) OR (@myTypeClearing = 2 AND f.Factor_ClearStatus = 2));
GO

-- One page of the invoices of dbo.FactorListRows with the person (and the other person the
-- invoice names), visitor, currency, the person's account balance and document type.
CREATE OR ALTER PROCEDURE dbo.sp_SeeFacrorsList
	@myUSID INT,
	@myUsers INT,
	@myCustomerID INT,
	@myvisitorId INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myFromNumber INT,
	@myToNumber INT,
	@myReferID INT,
	@myRecycle BIT,
	@myDocumentTypeID INT,
	@myRequestNumberStart DECIMAL(18,0),
	@myRequestNumberEnd DECIMAL(18,0),
	@myFactorHavale BIT,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowNum] BIGINT NULL,
		[CustomerNameFamily] NVARCHAR(MAX) NULL,
		[visitor] NVARCHAR(MAX) NULL,
		[Factor_FactorDate] DATETIME NULL,
		[Factor_FactorNum] MONEY NULL,
		[Factor_ID] INT NOT NULL,
		[Factor_DateSet] DATETIME NULL,
		[Factor_TotalAmount] MONEY NULL,
		[CurrencyUnit_Title] NVARCHAR(MAX) NULL,
		[Factor_ReferID] INT NULL,
		[Coding_Remained] MONEY NULL,
		[Factor_Recycle] INT NULL,
		[DocumentType_Title] NVARCHAR(MAX) NULL,
		[Factor_RequestNumber] DECIMAL(18,0) NULL,
		[Customer_Remained] MONEY NULL,
		[TaxDues] MONEY NULL,
		[Factor_TotalDues] MONEY NULL,
		[Factor_TotalTax] MONEY NULL,
		[Customer_ID] INT NULL,
		[OtherCustomer_CustomerAddress] NVARCHAR(MAX) NULL,
		[OtherCustomer_CustomerMobile] NVARCHAR(MAX) NULL,
		[OtherCustomer_CustomerName] NVARCHAR(MAX) NULL,
		[OtherCustomer_CustomerTell] NVARCHAR(MAX) NULL,
		[OtherCustomer_FactorID] INT NULL
	);
	INSERT INTO @Result ([RowNum], [CustomerNameFamily], [visitor], [Factor_FactorDate], [Factor_FactorNum], [Factor_ID], [Factor_DateSet], [Factor_TotalAmount], [CurrencyUnit_Title], [Factor_ReferID], [Coding_Remained], [Factor_Recycle], [DocumentType_Title], [Factor_RequestNumber], [Customer_Remained], [TaxDues], [Factor_TotalDues], [Factor_TotalTax], [Customer_ID], [OtherCustomer_CustomerAddress], [OtherCustomer_CustomerMobile], [OtherCustomer_CustomerName], [OtherCustomer_CustomerTell], [OtherCustomer_FactorID])
	SELECT x.RowNum, ISNULL(c.Customer_Name, '') + ' ' + ISNULL(c.Customer_family, ''), ISNULL(v.Visitor_Name, '') + ' ' + ISNULL(v.Visitor_Family, ''),
		x.Factor_FactorDate, x.Factor_FactorNum, x.Factor_ID, x.Factor_DateSet, x.Factor_TotalAmount, u.CurrencyUnit_Title, x.Factor_ReferID,
		cd.Coding_Remained, CAST(ISNULL(x.Factor_Recycle, 0) AS INT), dt.DocumentType_Title, x.Factor_RequestNumber, c.Customer_Remained,
		ISNULL(x.Factor_TotalTax, 0) + ISNULL(x.Factor_TotalDues, 0), x.Factor_TotalDues, x.Factor_TotalTax, c.Customer_ID,
		o.OtherCustomer_CustomerAddress, o.OtherCustomer_CustomerMobile, o.OtherCustomer_CustomerName, o.OtherCustomer_CustomerTell, o.OtherCustomer_FactorID
	FROM dbo.FactorListRows(@myUsers, @myCustomerID, @myvisitorId, @myFromDate, @myToDate, NULL, NULL, @myFromtime, @myToTime, @myFromNumber,
		@myToNumber, @myReferID, @myRecycle, @myDocumentTypeID, @myRequestNumberStart, @myRequestNumberEnd, @myFactorHavale, NULL) x
	LEFT JOIN dbo.Customer c ON c.Customer_ID = x.Factor_CustomerID
	LEFT JOIN dbo.Coding cd ON cd.Coding_Coding = c.Customer_Coding AND ISNULL(cd.Coding_Recycle, 0) = 0
	LEFT JOIN dbo.Visitor v ON v.Visitor_Id = x.Factor_VisitorID
	LEFT JOIN dbo.CurrencyUnit u ON u.CurrencyUnit_ID = x.CurrencyID
	LEFT JOIN dbo.DocumentType dt ON dt.DocumentType_ID = x.AccountingDocument_DocumentType
	OUTER APPLY (SELECT TOP 1 oc.* FROM dbo.OtherCustomer oc WHERE oc.OtherCustomer_FactorID = x.Factor_ID ORDER BY oc.OtherCustomer_ID) o
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR x.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [RowNum], [CustomerNameFamily], [visitor], [Factor_FactorDate], [Factor_FactorNum], [Factor_ID], [Factor_DateSet], [Factor_TotalAmount], [CurrencyUnit_Title], [Factor_ReferID], [Coding_Remained], [Factor_Recycle], [DocumentType_Title], [Factor_RequestNumber], [Customer_Remained], [TaxDues], [Factor_TotalDues], [Factor_TotalTax], [Customer_ID], [OtherCustomer_CustomerAddress], [OtherCustomer_CustomerMobile], [OtherCustomer_CustomerName], [OtherCustomer_CustomerTell], [OtherCustomer_FactorID] FROM @Result ORDER BY [RowNum];
END
GO

-- How many invoices sp_SeeFacrorsList pages through (same filters).
CREATE OR ALTER PROCEDURE dbo.sp_SeeFacrorsListRowcount
	@myUSID INT,
	@myUsers INT,
	@myCustomerID INT,
	@myvisitorId INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myFromNumber INT,
	@myToNumber INT,
	@myReferID INT,
	@myRecycle BIT,
	@myDocumentTypeID INT,
	@myRequestNumberStart DECIMAL(18,0),
	@myRequestNumberEnd DECIMAL(18,0),
	@myFactorHavale BIT,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowCountAll] INT NULL
	);
	INSERT INTO @Result ([RowCountAll])
	SELECT COUNT(*)
	FROM dbo.FactorListRows(@myUsers, @myCustomerID, @myvisitorId, @myFromDate, @myToDate, NULL, NULL, @myFromtime, @myToTime, @myFromNumber,
		@myToNumber, @myReferID, @myRecycle, @myDocumentTypeID, @myRequestNumberStart, @myRequestNumberEnd, @myFactorHavale, NULL) x;
	SELECT [RowCountAll] FROM @Result;
END
GO

-- One page of the invoices by clearing date and clearing state (dbo.FactorListRows).
CREATE OR ALTER PROCEDURE dbo.sp_SeeFactorClearingList
	@myUSID INT,
	@myUsers INT,
	@myCustomerID INT,
	@myvisitorId INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromDateClearing DATE,
	@myToDateClearing DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myFromNumber INT,
	@myToNumber INT,
	@myReferID INT,
	@myRecycle BIT,
	@myDocumentTypeID INT,
	@myRequestNumberStart DECIMAL(18,0),
	@myRequestNumberEnd DECIMAL(18,0),
	@myTypeClearing INT,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowNum] BIGINT NULL,
		[CustomerNameFamily] NVARCHAR(MAX) NULL,
		[visitor] NVARCHAR(MAX) NULL,
		[Factor_FactorDate] DATETIME NULL,
		[Factor_FactorNum] MONEY NULL,
		[Factor_ID] INT NOT NULL,
		[Factor_DateSet] DATETIME NULL,
		[Factor_TotalAmount] MONEY NULL,
		[CurrencyUnit_Title] NVARCHAR(MAX) NULL,
		[Factor_ReferID] INT NULL,
		[Coding_Remained] MONEY NULL,
		[Factor_Recycle] INT NULL,
		[DocumentType_Title] NVARCHAR(MAX) NULL,
		[Factor_RequestNumber] DECIMAL(18,0) NULL,
		[Customer_Remained] MONEY NULL,
		[Factor_ClearingDate] DATETIME NULL,
		[Factor_ClearStatus] INT NULL
	);
	INSERT INTO @Result ([RowNum], [CustomerNameFamily], [visitor], [Factor_FactorDate], [Factor_FactorNum], [Factor_ID], [Factor_DateSet], [Factor_TotalAmount], [CurrencyUnit_Title], [Factor_ReferID], [Coding_Remained], [Factor_Recycle], [DocumentType_Title], [Factor_RequestNumber], [Customer_Remained], [Factor_ClearingDate], [Factor_ClearStatus])
	SELECT x.RowNum, ISNULL(c.Customer_Name, '') + ' ' + ISNULL(c.Customer_family, ''), ISNULL(v.Visitor_Name, '') + ' ' + ISNULL(v.Visitor_Family, ''),
		x.Factor_FactorDate, x.Factor_FactorNum, x.Factor_ID, x.Factor_DateSet, x.Factor_TotalAmount, u.CurrencyUnit_Title, x.Factor_ReferID,
		cd.Coding_Remained, CAST(ISNULL(x.Factor_Recycle, 0) AS INT), dt.DocumentType_Title, x.Factor_RequestNumber, c.Customer_Remained,
		x.Factor_ClearingDate, x.Factor_ClearStatus
	FROM dbo.FactorListRows(@myUsers, @myCustomerID, @myvisitorId, @myFromDate, @myToDate, @myFromDateClearing, @myToDateClearing, @myFromtime,
		@myToTime, @myFromNumber, @myToNumber, @myReferID, @myRecycle, @myDocumentTypeID, @myRequestNumberStart, @myRequestNumberEnd, NULL, @myTypeClearing) x
	LEFT JOIN dbo.Customer c ON c.Customer_ID = x.Factor_CustomerID
	LEFT JOIN dbo.Coding cd ON cd.Coding_Coding = c.Customer_Coding AND ISNULL(cd.Coding_Recycle, 0) = 0
	LEFT JOIN dbo.Visitor v ON v.Visitor_Id = x.Factor_VisitorID
	LEFT JOIN dbo.CurrencyUnit u ON u.CurrencyUnit_ID = x.CurrencyID
	LEFT JOIN dbo.DocumentType dt ON dt.DocumentType_ID = x.AccountingDocument_DocumentType
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR x.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [RowNum], [CustomerNameFamily], [visitor], [Factor_FactorDate], [Factor_FactorNum], [Factor_ID], [Factor_DateSet], [Factor_TotalAmount], [CurrencyUnit_Title], [Factor_ReferID], [Coding_Remained], [Factor_Recycle], [DocumentType_Title], [Factor_RequestNumber], [Customer_Remained], [Factor_ClearingDate], [Factor_ClearStatus] FROM @Result ORDER BY [RowNum];
END
GO

-- How many invoices sp_SeeFactorClearingList pages through (same filters).
CREATE OR ALTER PROCEDURE dbo.sp_SeeFactorClearingListRowcount
	@myUSID INT,
	@myUsers INT,
	@myCustomerID INT,
	@myvisitorId INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromDateClearing DATE,
	@myToDateClearing DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myFromNumber INT,
	@myToNumber INT,
	@myReferID INT,
	@myRecycle BIT,
	@myDocumentTypeID INT,
	@myRequestNumberStart DECIMAL(18,0),
	@myRequestNumberEnd DECIMAL(18,0),
	@myTypeClearing INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowCountAll] INT NULL
	);
	INSERT INTO @Result ([RowCountAll])
	SELECT COUNT(*)
	FROM dbo.FactorListRows(@myUsers, @myCustomerID, @myvisitorId, @myFromDate, @myToDate, @myFromDateClearing, @myToDateClearing, @myFromtime,
		@myToTime, @myFromNumber, @myToNumber, @myReferID, @myRecycle, @myDocumentTypeID, @myRequestNumberStart, @myRequestNumberEnd, NULL, @myTypeClearing) x;
	SELECT [RowCountAll] FROM @Result;
END
GO

-- The storage slips (Havale) the in/out report (ucReportEnterExitProduct) filters: user, person,
-- dates, times, slip numbers (Havale_FishID), refers (@myReferID: comma list such as 34,35,38),
-- origin (@myTypeSodour 1 all, 2 made by hand, 3 from an invoice, 4 transfer), registered in an
-- invoice or not (@myFactorHavale) and return slips (@myIsReturn); numbered newest first.
CREATE OR ALTER FUNCTION dbo.HavaleListRows(@myUsers INT, @myCustomerID INT, @myFromDate DATE, @myToDate DATE, @myFromtime TIME, @myToTime TIME,
	@myFromNumber INT, @myToNumber INT, @myReferID NVARCHAR(30), @myTypeSodour INT, @myFactorHavale BIT, @myIsReturn BIT)
RETURNS TABLE
AS
RETURN
	SELECT h.*, ROW_NUMBER() OVER (ORDER BY h.Havale_Date DESC, h.Havale_FishID DESC, h.Havale_ID DESC) AS RowNum
	FROM dbo.Havale h
	WHERE ISNULL(h.Havale_Recycle, 0) = 0
		AND (@myUsers IS NULL OR h.Havale_USID = @myUsers)
		AND (@myCustomerID IS NULL OR h.Havale_CustomerID = @myCustomerID)
		AND (@myFromDate IS NULL OR CAST(h.Havale_Date AS DATE) >= @myFromDate)
		AND (@myToDate IS NULL OR CAST(h.Havale_Date AS DATE) <= @myToDate)
		AND (@myFromtime IS NULL OR CAST(h.Havale_DateSet AS TIME) >= @myFromtime)
		AND (@myToTime IS NULL OR CAST(h.Havale_DateSet AS TIME) <= @myToTime)
		AND (@myFromNumber IS NULL OR h.Havale_FishID >= @myFromNumber)
		AND (@myToNumber IS NULL OR h.Havale_FishID <= @myToNumber)
		AND (ISNULL(@myReferID, '') = '' OR ',' + REPLACE(@myReferID, ' ', '') + ',' LIKE '%,' + CAST(h.Havale_ReferID AS NVARCHAR(10)) + ',%')
		AND (ISNULL(@myTypeSodour, 1) = 1
			OR (@myTypeSodour = 2 AND ISNULL(h.Havale_FactorID, 0) = 0 AND ISNULL(h.Havale_isTransfer, 0) = 0)
			OR (@myTypeSodour = 3 AND ISNULL(h.Havale_FactorID, 0) > 0)
			OR (@myTypeSodour = 4 AND h.Havale_isTransfer = 1))
		AND (@myFactorHavale IS NULL OR @myFactorHavale = CASE WHEN ISNULL(h.Havale_FactorID, 0) > 0
			OR EXISTS (SELECT 1 FROM dbo.Factor f WHERE f.Factor_HavaleID = h.Havale_ID AND ISNULL(f.Factor_Recycle, 0) = 0) THEN 1 ELSE 0 END)
		AND (@myIsReturn IS NULL OR ISNULL(h.Havale_isReturn, 0) = @myIsReturn);
GO

-- One page of the storage slips of dbo.HavaleListRows with the person and the invoice number.
CREATE OR ALTER PROCEDURE dbo.sp_SeeHavaleList
	@myUSID INT,
	@myUsers INT,
	@myCustomerID INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myFromNumber INT,
	@myToNumber INT,
	@myReferID NVARCHAR(30),
	@myTypeSodour INT,
	@myFactorHavale BIT,
	@myIsReturn BIT,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowNum] BIGINT NULL,
		[CustomerNameFamily] NVARCHAR(MAX) NULL,
		[Havale_FactorID] INT NULL,
		[Havale_isTransfer] BIT NULL,
		[Havale_Date] DATETIME NULL,
		[Havale_FishID] MONEY NULL,
		[Havale_ID] INT NOT NULL,
		[Havale_DateSet] DATETIME NULL,
		[Havale_ReferID] INT NULL,
		[Havale_Recycle] INT NULL,
		[Havale_Description] NVARCHAR(MAX) NULL,
		[Havale_isReturn] BIT NULL,
		[Factor_FactorNum] MONEY NULL
	);
	INSERT INTO @Result ([RowNum], [CustomerNameFamily], [Havale_FactorID], [Havale_isTransfer], [Havale_Date], [Havale_FishID], [Havale_ID], [Havale_DateSet], [Havale_ReferID], [Havale_Recycle], [Havale_Description], [Havale_isReturn], [Factor_FactorNum])
	SELECT h.RowNum, ISNULL(c.Customer_Name, '') + ' ' + ISNULL(c.Customer_family, ''), h.Havale_FactorID, h.Havale_isTransfer, h.Havale_Date,
		h.Havale_FishID, h.Havale_ID, h.Havale_DateSet, h.Havale_ReferID, CAST(ISNULL(h.Havale_Recycle, 0) AS INT), h.Havale_Description,
		h.Havale_isReturn, f.Factor_FactorNum
	FROM dbo.HavaleListRows(@myUsers, @myCustomerID, @myFromDate, @myToDate, @myFromtime, @myToTime, @myFromNumber, @myToNumber, @myReferID,
		@myTypeSodour, @myFactorHavale, @myIsReturn) h
	LEFT JOIN dbo.Customer c ON c.Customer_ID = h.Havale_CustomerID
	LEFT JOIN dbo.Factor f ON f.Factor_ID = h.Havale_FactorID
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR h.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [RowNum], [CustomerNameFamily], [Havale_FactorID], [Havale_isTransfer], [Havale_Date], [Havale_FishID], [Havale_ID], [Havale_DateSet], [Havale_ReferID], [Havale_Recycle], [Havale_Description], [Havale_isReturn], [Factor_FactorNum] FROM @Result ORDER BY [RowNum];
END
GO

-- How many storage slips sp_SeeHavaleList pages through (same filters).
CREATE OR ALTER PROCEDURE dbo.sp_SeeHavaleListRowcount
	@myUSID INT,
	@myUsers INT,
	@myCustomerID INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myFromNumber INT,
	@myToNumber INT,
	@myReferID NVARCHAR(30),
	@myTypeSodour INT,
	@myFactorHavale BIT,
	@myIsReturn BIT,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowCountAll] INT NULL
	);
	INSERT INTO @Result ([RowCountAll])
	SELECT COUNT(*)
	FROM dbo.HavaleListRows(@myUsers, @myCustomerID, @myFromDate, @myToDate, @myFromtime, @myToTime, @myFromNumber, @myToNumber, @myReferID,
		@myTypeSodour, @myFactorHavale, @myIsReturn) h;
	SELECT [RowCountAll] FROM @Result;
END
GO

-- The pre-invoices the pre-invoice search (UcReportSearchPishFactor) filters: user, person,
-- visitor, dates, times, numbers, refer, deleted state (@myRecycle null: all), status
-- (@myStatus: comma list of PishFactor_Status, 0 not confirmed, 1 confirmed, 2 finalized) and
-- request numbers; numbered newest first.
CREATE OR ALTER FUNCTION dbo.PishFactorListRows(@myUsers INT, @myCustomerID INT, @myvisitorId INT, @myFromDate DATE, @myToDate DATE,
	@myFromtime TIME, @myToTime TIME, @myFromNumber INT, @myToNumber INT, @myReferID INT, @myRecycle BIT, @myStatus NVARCHAR(100),
	@myRequestNumberStart DECIMAL(18,0), @myRequestNumberEnd DECIMAL(18,0))
RETURNS TABLE
AS
RETURN
	SELECT p.PishFactor_ID, p.PishFactor_FactorDate, p.PishFactor_FactorNum, p.PishFactor_DateSet, p.PishFactor_TotalAmount, p.PishFactor_ReferID,
		p.PishFactor_Recycle, p.PishFactor_Status, p.PishFactor_RequestNumber, p.PishFactor_USID, p.PishFactor_CustomerID, p.PishFactor_VisitorID,
		(SELECT TOP 1 pd.PishFactorDetail_CurrencyID FROM dbo.PishFactorDeatail pd WHERE pd.PishFactorDetail_FactorID = p.PishFactor_ID
			ORDER BY pd.PishFactorDetail_ID) AS CurrencyID,
		ROW_NUMBER() OVER (ORDER BY p.PishFactor_FactorDate DESC, p.PishFactor_FactorNum DESC, p.PishFactor_ID DESC) AS RowNum
	FROM dbo.PishFactor p
	WHERE (@myRecycle IS NULL OR ISNULL(p.PishFactor_Recycle, 0) = @myRecycle)
		AND (@myUsers IS NULL OR p.PishFactor_USID = @myUsers)
		AND (@myCustomerID IS NULL OR p.PishFactor_CustomerID = @myCustomerID)
		AND (@myvisitorId IS NULL OR p.PishFactor_VisitorID = @myvisitorId)
		AND (@myFromDate IS NULL OR CAST(p.PishFactor_FactorDate AS DATE) >= @myFromDate)
		AND (@myToDate IS NULL OR CAST(p.PishFactor_FactorDate AS DATE) <= @myToDate)
		AND (@myFromtime IS NULL OR CAST(p.PishFactor_DateSet AS TIME) >= @myFromtime)
		AND (@myToTime IS NULL OR CAST(p.PishFactor_DateSet AS TIME) <= @myToTime)
		AND (@myFromNumber IS NULL OR p.PishFactor_FactorNum >= @myFromNumber)
		AND (@myToNumber IS NULL OR p.PishFactor_FactorNum <= @myToNumber)
		AND (@myReferID IS NULL OR p.PishFactor_ReferID = @myReferID)
		AND (ISNULL(@myStatus, '') = '' OR ',' + REPLACE(@myStatus, ' ', '') + ',' LIKE '%,' + CAST(ISNULL(p.PishFactor_Status, 0) AS NVARCHAR(10)) + ',%')
		AND (@myRequestNumberStart IS NULL OR p.PishFactor_RequestNumber >= @myRequestNumberStart)
		AND (@myRequestNumberEnd IS NULL OR p.PishFactor_RequestNumber <= @myRequestNumberEnd);
GO

-- One page of the pre-invoices of dbo.PishFactorListRows with person, visitor, currency and the
-- person's account balance.
CREATE OR ALTER PROCEDURE dbo.sp_SeePishFacrorsList
	@myUSID INT,
	@myUsers INT,
	@myCustomerID INT,
	@myvisitorId INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myFromNumber INT,
	@myToNumber INT,
	@myReferID INT,
	@myRecycle BIT,
	@myStatus NVARCHAR(100),
	@myRequestNumberStart DECIMAL(18,0),
	@myRequestNumberEnd DECIMAL(18,0),
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowNum] BIGINT NULL,
		[CustomerNameFamily] NVARCHAR(MAX) NULL,
		[Customer_ID] INT NULL,
		[visitor] NVARCHAR(MAX) NULL,
		[PishFactor_FactorDate] DATETIME NULL,
		[PishFactor_FactorNum] MONEY NULL,
		[PishFactor_ID] INT NOT NULL,
		[PishFactor_DateSet] DATETIME NULL,
		[PishFactor_TotalAmount] MONEY NULL,
		[CurrencyUnit_Title] NVARCHAR(MAX) NULL,
		[PishFactor_ReferID] INT NULL,
		[Coding_Remained] MONEY NULL,
		[PishFactor_Recycle] INT NULL,
		[PishFactor_Status] INT NULL,
		[PishFactor_RequestNumber] DECIMAL(18,0) NULL,
		[PishFactor_USID] INT NULL
	);
	INSERT INTO @Result ([RowNum], [CustomerNameFamily], [Customer_ID], [visitor], [PishFactor_FactorDate], [PishFactor_FactorNum], [PishFactor_ID], [PishFactor_DateSet], [PishFactor_TotalAmount], [CurrencyUnit_Title], [PishFactor_ReferID], [Coding_Remained], [PishFactor_Recycle], [PishFactor_Status], [PishFactor_RequestNumber], [PishFactor_USID])
	SELECT x.RowNum, ISNULL(c.Customer_Name, '') + ' ' + ISNULL(c.Customer_family, ''), c.Customer_ID,
		ISNULL(v.Visitor_Name, '') + ' ' + ISNULL(v.Visitor_Family, ''), x.PishFactor_FactorDate, x.PishFactor_FactorNum, x.PishFactor_ID,
		x.PishFactor_DateSet, x.PishFactor_TotalAmount, u.CurrencyUnit_Title, x.PishFactor_ReferID, cd.Coding_Remained,
		CAST(ISNULL(x.PishFactor_Recycle, 0) AS INT), x.PishFactor_Status, x.PishFactor_RequestNumber, x.PishFactor_USID
	FROM dbo.PishFactorListRows(@myUsers, @myCustomerID, @myvisitorId, @myFromDate, @myToDate, @myFromtime, @myToTime, @myFromNumber,
		@myToNumber, @myReferID, @myRecycle, @myStatus, @myRequestNumberStart, @myRequestNumberEnd) x
	LEFT JOIN dbo.Customer c ON c.Customer_ID = x.PishFactor_CustomerID
	LEFT JOIN dbo.Coding cd ON cd.Coding_Coding = c.Customer_Coding AND ISNULL(cd.Coding_Recycle, 0) = 0
	LEFT JOIN dbo.Visitor v ON v.Visitor_Id = x.PishFactor_VisitorID
	LEFT JOIN dbo.CurrencyUnit u ON u.CurrencyUnit_ID = x.CurrencyID
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR x.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [RowNum], [CustomerNameFamily], [Customer_ID], [visitor], [PishFactor_FactorDate], [PishFactor_FactorNum], [PishFactor_ID], [PishFactor_DateSet], [PishFactor_TotalAmount], [CurrencyUnit_Title], [PishFactor_ReferID], [Coding_Remained], [PishFactor_Recycle], [PishFactor_Status], [PishFactor_RequestNumber], [PishFactor_USID] FROM @Result ORDER BY [RowNum];
END
GO

-- How many pre-invoices sp_SeePishFacrorsList pages through (same filters).
CREATE OR ALTER PROCEDURE dbo.sp_SeePishFacrorsListRowCount
	@myUSID INT,
	@myUsers INT,
	@myCustomerID INT,
	@myvisitorId INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myFromNumber INT,
	@myToNumber INT,
	@myReferID INT,
	@myRecycle BIT,
	@myStatus NVARCHAR(100),
	@myRequestNumberStart DECIMAL(18,0),
	@myRequestNumberEnd DECIMAL(18,0),
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowCountAll] INT NULL
	);
	INSERT INTO @Result ([RowCountAll])
	SELECT COUNT(*)
	FROM dbo.PishFactorListRows(@myUsers, @myCustomerID, @myvisitorId, @myFromDate, @myToDate, @myFromtime, @myToTime, @myFromNumber,
		@myToNumber, @myReferID, @myRecycle, @myStatus, @myRequestNumberStart, @myRequestNumberEnd) x;
	SELECT [RowCountAll] FROM @Result;
END
GO

-- The production requests (PishProduce) the request search (UcReportSearchPishProduce) filters:
-- user, person, priority, dates, times, numbers, refer, deleted state (@myRecycle null: all),
-- status (@myStatus: comma list of PishProduce_Status, 0 not confirmed, 1 first, 2 second
-- confirmation, 3 definite) and @myVazeiat 3 (in production: a line has a produce document);
-- numbered newest first.
CREATE OR ALTER FUNCTION dbo.PishProduceRows(@myUsers INT, @myCustomerID INT, @myPriority INT, @myFromDate DATE, @myToDate DATE, @myFromtime TIME,
	@myToTime TIME, @myFromNumber INT, @myToNumber INT, @myReferID INT, @myRecycle BIT, @myStatus NVARCHAR(100), @myVazeiat INT)
RETURNS TABLE
AS
RETURN
	SELECT p.*, ROW_NUMBER() OVER (ORDER BY p.PishProduce_FactorDate DESC, p.PishProduce_FactorNum DESC, p.PishProduce_ID DESC) AS RowNum
	FROM dbo.PishProduce p
	WHERE (@myRecycle IS NULL OR ISNULL(p.PishProduce_Recycle, 0) = @myRecycle)
		AND (@myUsers IS NULL OR p.PishProduce_USID = @myUsers)
		AND (@myCustomerID IS NULL OR p.PishProduce_CustomerID = @myCustomerID)
		AND (@myPriority IS NULL OR p.PishProduce_Priority = @myPriority)
		AND (@myFromDate IS NULL OR CAST(p.PishProduce_FactorDate AS DATE) >= @myFromDate)
		AND (@myToDate IS NULL OR CAST(p.PishProduce_FactorDate AS DATE) <= @myToDate)
		AND (@myFromtime IS NULL OR CAST(p.PishProduce_DateSet AS TIME) >= @myFromtime)
		AND (@myToTime IS NULL OR CAST(p.PishProduce_DateSet AS TIME) <= @myToTime)
		AND (@myFromNumber IS NULL OR p.PishProduce_FactorNum >= @myFromNumber)
		AND (@myToNumber IS NULL OR p.PishProduce_FactorNum <= @myToNumber)
		AND (@myReferID IS NULL OR p.PishProduce_ReferID = @myReferID)
		AND (ISNULL(@myStatus, '') = '' OR ',' + REPLACE(@myStatus, ' ', '') + ',' LIKE '%,' + CAST(ISNULL(p.PishProduce_Status, 0) AS NVARCHAR(10)) + ',%')
		AND (ISNULL(@myVazeiat, 0) <> 3 OR EXISTS (SELECT 1 FROM dbo.PishProduceDetail pd
			WHERE pd.PishProduceDetail_PishProduceID = p.PishProduce_ID AND ISNULL(pd.PishProduceDetail_ProduceID, 0) > 0));
GO

-- One page of the production requests of dbo.PishProduceRows with person and priority title.
CREATE OR ALTER PROCEDURE dbo.sp_SeePishProduce
	@myUSID INT,
	@myUsers INT,
	@myCustomerID INT,
	@myPriority INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myFromNumber INT,
	@myToNumber INT,
	@myRecycle BIT,
	@myStatus NVARCHAR(100),
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[PishProduce_Status] INT NULL,
		[PishProduce_ReferID] INT NULL,
		[PishProduce_Recycle] BIT NULL,
		[title] NVARCHAR(50) NULL,
		[PishProduce_DateSet] DATETIME NULL,
		[PishProduce_FactorNum] MONEY NULL,
		[PishProduce_ID] INT NULL,
		[PishProduce_FactorDate] DATETIME NULL,
		[CustomerNameFamily] NVARCHAR(MAX) NULL,
		[RowNum] BIGINT NULL
	);
	INSERT INTO @Result ([PishProduce_Status], [PishProduce_ReferID], [PishProduce_Recycle], [title], [PishProduce_DateSet], [PishProduce_FactorNum], [PishProduce_ID], [PishProduce_FactorDate], [CustomerNameFamily], [RowNum])
	SELECT x.PishProduce_Status, x.PishProduce_ReferID, x.PishProduce_Recycle, LEFT(pr.PishProducePriority_Title, 50), x.PishProduce_DateSet,
		x.PishProduce_FactorNum, x.PishProduce_ID, x.PishProduce_FactorDate, ISNULL(c.Customer_Name, '') + ' ' + ISNULL(c.Customer_family, ''), x.RowNum
	FROM dbo.PishProduceRows(@myUsers, @myCustomerID, @myPriority, @myFromDate, @myToDate, @myFromtime, @myToTime, @myFromNumber, @myToNumber,
		NULL, @myRecycle, @myStatus, NULL) x
	LEFT JOIN dbo.Customer c ON c.Customer_ID = x.PishProduce_CustomerID
	LEFT JOIN dbo.PishProducePriority pr ON pr.PishProducePriority_ID = x.PishProduce_Priority
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR x.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [PishProduce_Status], [PishProduce_ReferID], [PishProduce_Recycle], [title], [PishProduce_DateSet], [PishProduce_FactorNum], [PishProduce_ID], [PishProduce_FactorDate], [CustomerNameFamily], [RowNum] FROM @Result ORDER BY [RowNum];
END
GO

-- The lines of the live production requests the line search (ucReportSearchPishProduceDetail)
-- filters: user, person, priority, dates, times, numbers, state (@myVaziat 1 no produce document
-- yet, 2 first produce document made, 3 second one made too, 0 all) and, with
-- @MYIsPrintNumerator, only requests marked to print their numerator; numbered newest first.
CREATE OR ALTER FUNCTION dbo.PishProduceDetailRows(@myUsers INT, @myCustomerID INT, @myPriority INT, @myFromDate DATE, @myToDate DATE,
	@myFromtime TIME, @myToTime TIME, @myFromNumber INT, @myToNumber INT, @myVaziat INT, @MYIsPrintNumerator BIT)
RETURNS TABLE
AS
RETURN
	SELECT p.PishProduce_ID, p.PishProduce_FactorNum, p.PishProduce_DateSet, p.PishProduce_FactorDate, p.PishProduce_CustomerID, p.PishProduce_Priority,
		pd.PishProduceDetail_ID, pd.PishProduceDetail_ProductID, pd.PishProduceDetail_Count, pd.PishProduceDetail_ProductUnit, pd.PishProduceDetail_FactorID,
		pd.PishProduceDetail_ProduceID, pd.PishProduceDetail_ProduceID2, pd.PishProduceDetail_RelocationID,
		ROW_NUMBER() OVER (ORDER BY p.PishProduce_FactorDate DESC, p.PishProduce_FactorNum DESC, p.PishProduce_ID DESC, pd.PishProduceDetail_ID) AS RowNum
	FROM dbo.PishProduceDetail pd
	INNER JOIN dbo.PishProduce p ON p.PishProduce_ID = pd.PishProduceDetail_PishProduceID
	WHERE ISNULL(p.PishProduce_Recycle, 0) = 0
		AND (@myUsers IS NULL OR p.PishProduce_USID = @myUsers)
		AND (@myCustomerID IS NULL OR p.PishProduce_CustomerID = @myCustomerID)
		AND (@myPriority IS NULL OR p.PishProduce_Priority = @myPriority)
		AND (@myFromDate IS NULL OR CAST(p.PishProduce_FactorDate AS DATE) >= @myFromDate)
		AND (@myToDate IS NULL OR CAST(p.PishProduce_FactorDate AS DATE) <= @myToDate)
		AND (@myFromtime IS NULL OR CAST(p.PishProduce_DateSet AS TIME) >= @myFromtime)
		AND (@myToTime IS NULL OR CAST(p.PishProduce_DateSet AS TIME) <= @myToTime)
		AND (@myFromNumber IS NULL OR p.PishProduce_FactorNum >= @myFromNumber)
		AND (@myToNumber IS NULL OR p.PishProduce_FactorNum <= @myToNumber)
		AND (@MYIsPrintNumerator IS NULL OR ISNULL(p.PishProduce_isPrintNumerator, 0) = @MYIsPrintNumerator)
		AND (ISNULL(@myVaziat, 0) = 0
			OR (@myVaziat = 1 AND ISNULL(pd.PishProduceDetail_ProduceID, 0) = 0)
			OR (@myVaziat = 2 AND ISNULL(pd.PishProduceDetail_ProduceID, 0) > 0 AND ISNULL(pd.PishProduceDetail_ProduceID2, 0) = 0)
			OR (@myVaziat = 3 AND ISNULL(pd.PishProduceDetail_ProduceID2, 0) > 0));
GO

-- One page of the request lines of dbo.PishProduceDetailRows with product, unit, person, priority
-- and the numbers of the produce documents (ProduceDocHeader_CodeDocManually) and of the
-- relocation slip (Havale_FishID) made for a line.
CREATE OR ALTER PROCEDURE dbo.sp_SeePishProduceDetail
	@myUSID INT,
	@myUsers INT,
	@myCustomerID INT,
	@myPriority INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myFromNumber INT,
	@myToNumber INT,
	@myStartRow INT,
	@myPageSize INT,
	@myVaziat INT,
	@MYIsPrintNumerator BIT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[ProducePageNumber2] INT NULL,
		[PishProduceDetail_ProduceID2] INT NULL,
		[PishProduce_FactorNum] INT NULL,
		[realocationPageNumber] INT NULL,
		[ProducePageNumber] INT NULL,
		[PishProduceDetail_ProduceID] INT NULL,
		[PishProduceDetail_RelocationID] INT NULL,
		[Product_ID] INT NULL,
		[PishProduce_ID] INT NULL,
		[PishProduceDetail_ID] INT NULL,
		[Product_Code] BIGINT NULL,
		[Unit_Unit] NVARCHAR(MAX) NULL,
		[Product_Name] NVARCHAR(MAX) NULL,
		[PishProduceDetail_Count] INT NULL,
		[title] NVARCHAR(50) NULL,
		[PishProduce_DateSet] DATETIME NULL,
		[PishProduceDetail_FactorID] INT NULL,
		[PishProduce_FactorDate] DATETIME NOT NULL,
		[CustomerNameFamily] NVARCHAR(MAX) NULL,
		[RowNum] BIGINT NOT NULL
	);
	INSERT INTO @Result ([ProducePageNumber2], [PishProduceDetail_ProduceID2], [PishProduce_FactorNum], [realocationPageNumber], [ProducePageNumber], [PishProduceDetail_ProduceID], [PishProduceDetail_RelocationID], [Product_ID], [PishProduce_ID], [PishProduceDetail_ID], [Product_Code], [Unit_Unit], [Product_Name], [PishProduceDetail_Count], [title], [PishProduce_DateSet], [PishProduceDetail_FactorID], [PishProduce_FactorDate], [CustomerNameFamily], [RowNum])
	SELECT CAST(p2.ProduceDocHeader_CodeDocManually AS INT), x.PishProduceDetail_ProduceID2, CAST(x.PishProduce_FactorNum AS INT), CAST(h.Havale_FishID AS INT),
		CAST(p1.ProduceDocHeader_CodeDocManually AS INT), x.PishProduceDetail_ProduceID, x.PishProduceDetail_RelocationID, pr.Product_ID, x.PishProduce_ID,
		x.PishProduceDetail_ID, pr.Product_Code, u.Unit_Unit, pr.Product_Name, CAST(x.PishProduceDetail_Count AS INT), LEFT(pp.PishProducePriority_Title, 50),
		x.PishProduce_DateSet, x.PishProduceDetail_FactorID, x.PishProduce_FactorDate, ISNULL(c.Customer_Name, '') + ' ' + ISNULL(c.Customer_family, ''), x.RowNum
	FROM dbo.PishProduceDetailRows(@myUsers, @myCustomerID, @myPriority, @myFromDate, @myToDate, @myFromtime, @myToTime, @myFromNumber,
		@myToNumber, @myVaziat, @MYIsPrintNumerator) x
	LEFT JOIN dbo.Product pr ON pr.Product_ID = x.PishProduceDetail_ProductID
	LEFT JOIN dbo.Unit u ON u.Unit_ID = ISNULL(x.PishProduceDetail_ProductUnit, pr.Product_UnitFirst_ID)
	LEFT JOIN dbo.Customer c ON c.Customer_ID = x.PishProduce_CustomerID
	LEFT JOIN dbo.PishProducePriority pp ON pp.PishProducePriority_ID = x.PishProduce_Priority
	LEFT JOIN dbo.ProduceDocHeader p1 ON p1.ProduceDocHeader_ID = x.PishProduceDetail_ProduceID
	LEFT JOIN dbo.ProduceDocHeader p2 ON p2.ProduceDocHeader_ID = x.PishProduceDetail_ProduceID2
	LEFT JOIN dbo.Havale h ON h.Havale_ID = x.PishProduceDetail_RelocationID
	WHERE x.PishProduce_FactorDate IS NOT NULL AND (ISNULL(@myPageSize, 0) <= 0
		OR x.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize);
	SELECT [ProducePageNumber2], [PishProduceDetail_ProduceID2], [PishProduce_FactorNum], [realocationPageNumber], [ProducePageNumber], [PishProduceDetail_ProduceID], [PishProduceDetail_RelocationID], [Product_ID], [PishProduce_ID], [PishProduceDetail_ID], [Product_Code], [Unit_Unit], [Product_Name], [PishProduceDetail_Count], [title], [PishProduce_DateSet], [PishProduceDetail_FactorID], [PishProduce_FactorDate], [CustomerNameFamily], [RowNum] FROM @Result ORDER BY [RowNum];
END
GO

-- How many request lines sp_SeePishProduceDetail pages through (same filters).
CREATE OR ALTER PROCEDURE dbo.sp_SeePishProduceDetailRowCount
	@myUSID INT,
	@myUsers INT,
	@myCustomerID INT,
	@myPriority INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myFromNumber INT,
	@myToNumber INT,
	@myVaziat INT,
	@MYIsPrintNumerator BIT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowCountAll] INT NULL
	);
	INSERT INTO @Result ([RowCountAll])
	SELECT COUNT(*)
	FROM dbo.PishProduceDetailRows(@myUsers, @myCustomerID, @myPriority, @myFromDate, @myToDate, @myFromtime, @myToTime, @myFromNumber,
		@myToNumber, @myVaziat, @MYIsPrintNumerator) x
	WHERE x.PishProduce_FactorDate IS NOT NULL;
	SELECT [RowCountAll] FROM @Result;
END
GO

-- One page of the production requests of dbo.PishProduceRows with person, priority, currency,
-- the person's account balance, print flags and the requested and ordered counts of the lines.
CREATE OR ALTER PROCEDURE dbo.sp_SeePishProduceList
	@myUSID INT,
	@myUsers INT,
	@myCustomerID INT,
	@myPriority INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myFromNumber INT,
	@myToNumber INT,
	@myReferID INT,
	@myRecycle BIT,
	@myStatus NVARCHAR(100),
	@myVazeiat INT,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowNum] BIGINT NULL,
		[CustomerNameFamily] NVARCHAR(MAX) NULL,
		[title] NVARCHAR(50) NULL,
		[PishProduce_FactorDate] DATETIME NULL,
		[PishProduce_FactorNum] MONEY NULL,
		[PishProduce_ID] INT NOT NULL,
		[PishProduce_DateSet] DATETIME NULL,
		[PishProduce_TotalAmount] MONEY NULL,
		[CurrencyUnit_Title] NVARCHAR(MAX) NULL,
		[PishProduce_ReferID] INT NULL,
		[Coding_Remained] MONEY NULL,
		[PishProduce_Recycle] INT NULL,
		[PishProduce_Status] INT NULL,
		[PishProduce_isPrintAttribute] BIT NULL,
		[PishProduce_isPrintNumerator] BIT NULL,
		[PishProduce_isPrintPishBiniTolid] BIT NULL,
		[sumRequestCount] MONEY NULL,
		[sumCount] MONEY NULL
	);
	INSERT INTO @Result ([RowNum], [CustomerNameFamily], [title], [PishProduce_FactorDate], [PishProduce_FactorNum], [PishProduce_ID], [PishProduce_DateSet], [PishProduce_TotalAmount], [CurrencyUnit_Title], [PishProduce_ReferID], [Coding_Remained], [PishProduce_Recycle], [PishProduce_Status], [PishProduce_isPrintAttribute], [PishProduce_isPrintNumerator], [PishProduce_isPrintPishBiniTolid], [sumRequestCount], [sumCount])
	SELECT x.RowNum, ISNULL(c.Customer_Name, '') + ' ' + ISNULL(c.Customer_family, ''), LEFT(pr.PishProducePriority_Title, 50), x.PishProduce_FactorDate,
		x.PishProduce_FactorNum, x.PishProduce_ID, x.PishProduce_DateSet, x.PishProduce_TotalAmount, u.CurrencyUnit_Title, x.PishProduce_ReferID,
		cd.Coding_Remained, CAST(ISNULL(x.PishProduce_Recycle, 0) AS INT), x.PishProduce_Status, x.PishProduce_isPrintAttribute,
		x.PishProduce_isPrintNumerator, x.PishProduce_isPrintPishBiniTolid, l.sumRequestCount, l.sumCount
	FROM dbo.PishProduceRows(@myUsers, @myCustomerID, @myPriority, @myFromDate, @myToDate, @myFromtime, @myToTime, @myFromNumber, @myToNumber,
		@myReferID, @myRecycle, @myStatus, @myVazeiat) x
	LEFT JOIN dbo.Customer c ON c.Customer_ID = x.PishProduce_CustomerID
	LEFT JOIN dbo.Coding cd ON cd.Coding_Coding = c.Customer_Coding AND ISNULL(cd.Coding_Recycle, 0) = 0
	LEFT JOIN dbo.PishProducePriority pr ON pr.PishProducePriority_ID = x.PishProduce_Priority
	OUTER APPLY (SELECT SUM(pd.PishProduceDetail_RequestCount) AS sumRequestCount, SUM(pd.PishProduceDetail_Count) AS sumCount,
			MIN(pd.PishProduceDetail_CurrencyID) AS CurrencyID
		FROM dbo.PishProduceDetail pd WHERE pd.PishProduceDetail_PishProduceID = x.PishProduce_ID) l
	LEFT JOIN dbo.CurrencyUnit u ON u.CurrencyUnit_ID = l.CurrencyID
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR x.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [RowNum], [CustomerNameFamily], [title], [PishProduce_FactorDate], [PishProduce_FactorNum], [PishProduce_ID], [PishProduce_DateSet], [PishProduce_TotalAmount], [CurrencyUnit_Title], [PishProduce_ReferID], [Coding_Remained], [PishProduce_Recycle], [PishProduce_Status], [PishProduce_isPrintAttribute], [PishProduce_isPrintNumerator], [PishProduce_isPrintPishBiniTolid], [sumRequestCount], [sumCount] FROM @Result ORDER BY [RowNum];
END
GO

-- How many production requests sp_SeePishProduceList pages through (same filters).
CREATE OR ALTER PROCEDURE dbo.sp_SeePishProduceListRowCount
	@myUSID INT,
	@myUsers INT,
	@myCustomerID INT,
	@myPriority INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myFromNumber INT,
	@myToNumber INT,
	@myReferID INT,
	@myRecycle BIT,
	@myStatus NVARCHAR(100),
	@myVazeiat INT,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowCountAll] INT NULL
	);
	INSERT INTO @Result ([RowCountAll])
	SELECT COUNT(*)
	FROM dbo.PishProduceRows(@myUsers, @myCustomerID, @myPriority, @myFromDate, @myToDate, @myFromtime, @myToTime, @myFromNumber, @myToNumber,
		@myReferID, @myRecycle, @myStatus, @myVazeiat) x;
	SELECT [RowCountAll] FROM @Result;
END
GO

-- How many production requests sp_SeePishProduce pages through (same filters).
CREATE OR ALTER PROCEDURE dbo.sp_SeePishProduceRowCount
	@myUSID INT,
	@myUsers INT,
	@myCustomerID INT,
	@myPriority INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myFromNumber INT,
	@myToNumber INT,
	@myRecycle BIT,
	@myStatus NVARCHAR(100)
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[CountAllRow] INT NULL
	);
	INSERT INTO @Result ([CountAllRow])
	SELECT COUNT(*)
	FROM dbo.PishProduceRows(@myUsers, @myCustomerID, @myPriority, @myFromDate, @myToDate, @myFromtime, @myToTime, @myFromNumber, @myToNumber,
		NULL, @myRecycle, @myStatus, NULL) x;
	SELECT [CountAllRow] FROM @Result;
END
GO

-- The receipts and payments the receipt/payment search filters: user, person, visitor, dates,
-- times, numbers (RecivePayment_FishID), refer, deleted state (@myRecycle null: all), the
-- document type of their accounting document and request numbers; with their total (the lines'
-- amounts in base currency) and the lines' currency; numbered newest first.
CREATE OR ALTER FUNCTION dbo.RecivePaymentOperationRows(@myUsers INT, @myCustomerID INT, @myvisitorId INT, @myFromDate DATE, @myToDate DATE,
	@myFromtime TIME, @myToTime TIME, @myFromNumber INT, @myToNumber INT, @myReferID INT, @myRecycle BIT, @myDocumentTypeID INT,
	@myRequestNumberStart DECIMAL(18,0), @myRequestNumberEnd DECIMAL(18,0))
RETURNS TABLE
AS
RETURN
	SELECT rp.*, d.AccountingDocument_IDCode, d.AccountingDocument_DocumentType, l.AmountRecivePay, l.CurrencyID,
		ROW_NUMBER() OVER (ORDER BY rp.RecivePayment_Date DESC, rp.RecivePayment_FishID DESC, rp.RecivePayment_ID DESC) AS RowNum
	FROM dbo.RecivePayment rp
	LEFT JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = rp.RecivePayment_AccountDoc_ID
	OUTER APPLY (SELECT SUM(ISNULL(rd.RecivePaymentDetail_Amount, 0) * CASE WHEN rd.RecivePaymentDetail_CurrencyID > 1 THEN ISNULL(rd.RecivePaymentDetail_CurrencyPrice, 1) ELSE 1 END) AS AmountRecivePay,
			MIN(rd.RecivePaymentDetail_CurrencyID) AS CurrencyID
		FROM dbo.RecivePaymentDetail rd WHERE rd.RecivePaymentDetail_RecivePaymentID = rp.RecivePayment_ID) l
	WHERE (@myRecycle IS NULL OR ISNULL(rp.RecivePayment_Recycle, 0) = @myRecycle)
		AND (@myUsers IS NULL OR rp.RecivePayment_USID = @myUsers)
		AND (@myCustomerID IS NULL OR rp.RecivePayment_CustomerID = @myCustomerID)
		AND (@myvisitorId IS NULL OR rp.RecivePayment_VisitorID = @myvisitorId)
		AND (@myFromDate IS NULL OR CAST(rp.RecivePayment_Date AS DATE) >= @myFromDate)
		AND (@myToDate IS NULL OR CAST(rp.RecivePayment_Date AS DATE) <= @myToDate)
		AND (@myFromtime IS NULL OR CAST(rp.RecivePayment_DateSet AS TIME) >= @myFromtime)
		AND (@myToTime IS NULL OR CAST(rp.RecivePayment_DateSet AS TIME) <= @myToTime)
		AND (@myFromNumber IS NULL OR rp.RecivePayment_FishID >= @myFromNumber)
		AND (@myToNumber IS NULL OR rp.RecivePayment_FishID <= @myToNumber)
		AND (@myReferID IS NULL OR rp.RecivePayment_ReferID = @myReferID)
		AND (@myDocumentTypeID IS NULL OR d.AccountingDocument_DocumentType = @myDocumentTypeID)
		AND (@myRequestNumberStart IS NULL OR rp.RecivePayment_RequestNumber >= @myRequestNumberStart)
		AND (@myRequestNumberEnd IS NULL OR rp.RecivePayment_RequestNumber <= @myRequestNumberEnd);
GO

-- One page of the receipts and payments of dbo.RecivePaymentOperationRows with person, visitor,
-- currency, the person's account balance, document type and the other person named on them.
CREATE OR ALTER PROCEDURE dbo.sp_SeeRecivePaymentOperation
	@myUSID INT,
	@myUsers INT,
	@myCustomerID INT,
	@myvisitorId INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myFromNumber INT,
	@myToNumber INT,
	@myReferID INT,
	@myRecycle BIT,
	@myDocumentTypeID INT,
	@myRequestNumberStart DECIMAL(18,0),
	@myRequestNumberEnd DECIMAL(18,0),
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowNum] BIGINT NULL,
		[RecivePayment_Description] NVARCHAR(MAX) NULL,
		[RecivePayment_DateSet] DATETIME NULL,
		[RecivePayment_AccountDoc_ID] INT NULL,
		[RecivePayment_FishID] MONEY NULL,
		[RecivePayment_Date] DATETIME NULL,
		[RecivePayment_ReferID] INT NULL,
		[RecivePayment_ID] INT NOT NULL,
		[RecivePayment_Recycle] BIT NULL,
		[CustomerNameFamily] NVARCHAR(MAX) NULL,
		[Visitor_Name] NVARCHAR(MAX) NULL,
		[CurrencyUnit_Title] NVARCHAR(MAX) NULL,
		[AmountRecivePay] MONEY NULL,
		[Coding_Remained] MONEY NULL,
		[DocumentType_Title] NVARCHAR(MAX) NULL,
		[RecivePayment_RequestNumber] DECIMAL(18,0) NULL,
		[OtherCustomer_CustomerName] NVARCHAR(MAX) NULL,
		[OtherCustomer_CustomerTell] NVARCHAR(MAX) NULL,
		[OtherCustomer_CustomerMobile] NVARCHAR(MAX) NULL,
		[OtherCustomer_CustomerAddress] NVARCHAR(MAX) NULL,
		[AccountingDocument_IDCode] MONEY NULL
	);
	INSERT INTO @Result ([RowNum], [RecivePayment_Description], [RecivePayment_DateSet], [RecivePayment_AccountDoc_ID], [RecivePayment_FishID], [RecivePayment_Date], [RecivePayment_ReferID], [RecivePayment_ID], [RecivePayment_Recycle], [CustomerNameFamily], [Visitor_Name], [CurrencyUnit_Title], [AmountRecivePay], [Coding_Remained], [DocumentType_Title], [RecivePayment_RequestNumber], [OtherCustomer_CustomerName], [OtherCustomer_CustomerTell], [OtherCustomer_CustomerMobile], [OtherCustomer_CustomerAddress], [AccountingDocument_IDCode])
	SELECT x.RowNum, x.RecivePayment_Description, x.RecivePayment_DateSet, x.RecivePayment_AccountDoc_ID, x.RecivePayment_FishID, x.RecivePayment_Date,
		x.RecivePayment_ReferID, x.RecivePayment_ID, x.RecivePayment_Recycle, ISNULL(c.Customer_Name, '') + ' ' + ISNULL(c.Customer_family, ''),
		ISNULL(v.Visitor_Name, '') + ' ' + ISNULL(v.Visitor_Family, ''), u.CurrencyUnit_Title, x.AmountRecivePay, cd.Coding_Remained,
		dt.DocumentType_Title, x.RecivePayment_RequestNumber, o.OtherCustomer_CustomerName, o.OtherCustomer_CustomerTell,
		o.OtherCustomer_CustomerMobile, o.OtherCustomer_CustomerAddress, x.AccountingDocument_IDCode
	FROM dbo.RecivePaymentOperationRows(@myUsers, @myCustomerID, @myvisitorId, @myFromDate, @myToDate, @myFromtime, @myToTime, @myFromNumber,
		@myToNumber, @myReferID, @myRecycle, @myDocumentTypeID, @myRequestNumberStart, @myRequestNumberEnd) x
	LEFT JOIN dbo.Customer c ON c.Customer_ID = x.RecivePayment_CustomerID
	LEFT JOIN dbo.Coding cd ON cd.Coding_Coding = c.Customer_Coding AND ISNULL(cd.Coding_Recycle, 0) = 0
	LEFT JOIN dbo.Visitor v ON v.Visitor_Id = x.RecivePayment_VisitorID
	LEFT JOIN dbo.CurrencyUnit u ON u.CurrencyUnit_ID = x.CurrencyID
	LEFT JOIN dbo.DocumentType dt ON dt.DocumentType_ID = x.AccountingDocument_DocumentType
	OUTER APPLY (SELECT TOP 1 oc.* FROM dbo.OtherCustomer oc WHERE oc.OtherCustomer_RecievePaymentId = x.RecivePayment_ID ORDER BY oc.OtherCustomer_ID) o
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR x.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [RowNum], [RecivePayment_Description], [RecivePayment_DateSet], [RecivePayment_AccountDoc_ID], [RecivePayment_FishID], [RecivePayment_Date], [RecivePayment_ReferID], [RecivePayment_ID], [RecivePayment_Recycle], [CustomerNameFamily], [Visitor_Name], [CurrencyUnit_Title], [AmountRecivePay], [Coding_Remained], [DocumentType_Title], [RecivePayment_RequestNumber], [OtherCustomer_CustomerName], [OtherCustomer_CustomerTell], [OtherCustomer_CustomerMobile], [OtherCustomer_CustomerAddress], [AccountingDocument_IDCode] FROM @Result ORDER BY [RowNum];
END
GO

-- How many receipts and payments sp_SeeRecivePaymentOperation pages through (same filters).
CREATE OR ALTER PROCEDURE dbo.sp_SeeRecivePaymentOperationRowCount
	@myUSID INT,
	@myUsers INT,
	@myCustomerID INT,
	@myvisitorId INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myFromNumber INT,
	@myToNumber INT,
	@myReferID INT,
	@myRecycle BIT,
	@myDocumentTypeID INT,
	@myRequestNumberStart DECIMAL(18,0),
	@myRequestNumberEnd DECIMAL(18,0)
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowCountAll] INT NULL
	);
	INSERT INTO @Result ([RowCountAll])
	SELECT COUNT(*)
	FROM dbo.RecivePaymentOperationRows(@myUsers, @myCustomerID, @myvisitorId, @myFromDate, @myToDate, @myFromtime, @myToTime, @myFromNumber,
		@myToNumber, @myReferID, @myRecycle, @myDocumentTypeID, @myRequestNumberStart, @myRequestNumberEnd) x;
	SELECT [RowCountAll] FROM @Result;
END
GO

-- The live product serials the serial search (GetSerialProductSelect) filters: product, serial
-- text, and the number of the invoice, production document or storage slip that recorded the
-- serial; with that document, its person and date, numbered by product and serial.
CREATE OR ALTER FUNCTION dbo.SerialProductRows(@myProductID INT, @mySerial NVARCHAR(MAX), @myFactorNum DECIMAL(18,0), @myProduceNum DECIMAL(18,0),
	@myHavaleNum DECIMAL(18,0))
RETURNS TABLE
AS
RETURN
	SELECT ps.ProductSerial_ID, ps.ProductSerial_Serial, ps.ProductSerial_ReferID, ps.ProductSerial_FactorDetailID, ps.ProductSerial_ProduceDetailID,
		ISNULL(ps.ProductSerial_ProductID, ISNULL(fd.FactorDetail_ProductID, hd.HavaleDetail_ProductID)) AS ProductID,
		f.Factor_ID, f.Factor_FactorNum, f.Factor_FactorDate, h.Havale_ID, h.Havale_FishID, h.Havale_Date, ph.ProduceDocHeader_ID,
		ph.ProduceDocHeader_CodeDocManually, ph.ProduceDocHeader_Date, ISNULL(f.Factor_CustomerID, h.Havale_CustomerID) AS CustomerID,
		ROW_NUMBER() OVER (ORDER BY ISNULL(ps.ProductSerial_ProductID, ISNULL(fd.FactorDetail_ProductID, hd.HavaleDetail_ProductID)), ps.ProductSerial_Serial, ps.ProductSerial_ID) AS RowNum
	FROM dbo.ProductSerial ps
	LEFT JOIN dbo.FactorDetail fd ON fd.FactorDetail_ID = ps.ProductSerial_FactorDetailID
	LEFT JOIN dbo.Factor f ON f.Factor_ID = fd.FactorDetail_FactorID
	LEFT JOIN dbo.HavaleDetail hd ON hd.HavaleDetail_ID = ps.StorageSerial_StorageDetailID
	LEFT JOIN dbo.Havale h ON h.Havale_ID = hd.HavaleDetail_HavaleID
	LEFT JOIN dbo.ProduceDocDetail pdd ON pdd.ProduceDocDetail_ID = ps.ProductSerial_ProduceDetailID
	LEFT JOIN dbo.ProduceDocHeader ph ON ph.ProduceDocHeader_ID = pdd.ProduceDocDetail_DocHeaderId
	WHERE ISNULL(ps.ProductSerial_Recycle, 0) = 0
		AND (@myProductID IS NULL OR ISNULL(ps.ProductSerial_ProductID, ISNULL(fd.FactorDetail_ProductID, hd.HavaleDetail_ProductID)) = @myProductID)
		AND (ISNULL(@mySerial, '') = '' OR ps.ProductSerial_Serial LIKE '%' + @mySerial + '%')
		AND (@myFactorNum IS NULL OR f.Factor_FactorNum = @myFactorNum)
		AND (@myProduceNum IS NULL OR ph.ProduceDocHeader_CodeDocManually = @myProduceNum)
		AND (@myHavaleNum IS NULL OR h.Havale_FishID = @myHavaleNum);
GO

-- One page of the serials of dbo.SerialProductRows with product and person.
CREATE OR ALTER PROCEDURE dbo.sp_SerialProductSelect
	@myUSID INT,
	@myProductID INT,
	@mySerial NVARCHAR(MAX),
	@myFactorNum DECIMAL(18,0),
	@myProduceNum DECIMAL(18,0),
	@myHavaleNum DECIMAL(18,0),
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Factor_ID] INT NULL,
		[ProductSerial_ProduceDetailID] INT NULL,
		[ProductSerial_FactorDetailID] INT NULL,
		[ProductSerial_ReferID] INT NULL,
		[Product_Name] NVARCHAR(MAX) NULL,
		[Customer_family] NVARCHAR(MAX) NULL,
		[Customer_Name] NVARCHAR(MAX) NULL,
		[Customer_CustomerCode] BIGINT NULL,
		[Customer_ID] INT NULL,
		[ProduceDocHeader_Date] DATETIME NULL,
		[Havale_Date] DATETIME NULL,
		[Factor_FactorDate] DATETIME NULL,
		[Havale_ID] INT NULL,
		[ProduceDocHeader_ID] INT NULL,
		[ProduceDocHeader_CodeDocManually] DECIMAL(18,0) NULL,
		[Factor_FactorNum] MONEY NULL,
		[Havale_FishID] MONEY NULL,
		[Product_ID] INT NULL,
		[Product_Code] BIGINT NULL,
		[ProductSerial_Serial] NVARCHAR(MAX) NULL,
		[ProductSerial_ID] INT NOT NULL
	);
	INSERT INTO @Result ([Factor_ID], [ProductSerial_ProduceDetailID], [ProductSerial_FactorDetailID], [ProductSerial_ReferID], [Product_Name], [Customer_family], [Customer_Name], [Customer_CustomerCode], [Customer_ID], [ProduceDocHeader_Date], [Havale_Date], [Factor_FactorDate], [Havale_ID], [ProduceDocHeader_ID], [ProduceDocHeader_CodeDocManually], [Factor_FactorNum], [Havale_FishID], [Product_ID], [Product_Code], [ProductSerial_Serial], [ProductSerial_ID])
	SELECT s.Factor_ID, s.ProductSerial_ProduceDetailID, s.ProductSerial_FactorDetailID, s.ProductSerial_ReferID, p.Product_Name, c.Customer_family,
		c.Customer_Name, c.Customer_CustomerCode, c.Customer_ID, s.ProduceDocHeader_Date, s.Havale_Date, s.Factor_FactorDate, s.Havale_ID,
		s.ProduceDocHeader_ID, s.ProduceDocHeader_CodeDocManually, s.Factor_FactorNum, s.Havale_FishID, p.Product_ID, p.Product_Code,
		s.ProductSerial_Serial, s.ProductSerial_ID
	FROM dbo.SerialProductRows(@myProductID, @mySerial, @myFactorNum, @myProduceNum, @myHavaleNum) s
	LEFT JOIN dbo.Product p ON p.Product_ID = s.ProductID
	LEFT JOIN dbo.Customer c ON c.Customer_ID = s.CustomerID
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR s.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [Factor_ID], [ProductSerial_ProduceDetailID], [ProductSerial_FactorDetailID], [ProductSerial_ReferID], [Product_Name], [Customer_family], [Customer_Name], [Customer_CustomerCode], [Customer_ID], [ProduceDocHeader_Date], [Havale_Date], [Factor_FactorDate], [Havale_ID], [ProduceDocHeader_ID], [ProduceDocHeader_CodeDocManually], [Factor_FactorNum], [Havale_FishID], [Product_ID], [Product_Code], [ProductSerial_Serial], [ProductSerial_ID] FROM @Result;
END
GO

-- How many serials sp_SerialProductSelect pages through (same filters).
CREATE OR ALTER PROCEDURE dbo.sp_SerialProductSelectRowCount
	@myUSID INT,
	@myProductID INT,
	@mySerial NVARCHAR(MAX),
	@myFactorNum DECIMAL(18,0),
	@myProduceNum DECIMAL(18,0),
	@myHavaleNum DECIMAL(18,0)
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[CountAllRow] INT NULL
	);
	INSERT INTO @Result ([CountAllRow])
	SELECT COUNT(*) FROM dbo.SerialProductRows(@myProductID, @mySerial, @myFactorNum, @myProduceNum, @myHavaleNum) s;
	SELECT [CountAllRow] FROM @Result;
END
GO

-- The live serials of a product by kind (ucSearchStatusSerial): @myTypeSerial 1 the serials that
-- came in (refer 1 buy, 32 return from sale, 34 storage entry, 48 production), 2 those that went
-- out (any other refer), 3 those that came in and never went out, 4 those that went out and
-- never came in; with the serial text, numbered by product and serial.
CREATE OR ALTER FUNCTION dbo.SerialStatusRows(@myProductID INT, @myTypeSerial INT, @mySerial NVARCHAR(MAX))
RETURNS TABLE
AS
RETURN
	WITH s AS (
		SELECT ps.ProductSerial_ID, ps.ProductSerial_Serial, ps.ProductSerial_ReferID,
			ISNULL(ps.ProductSerial_ProductID, fd.FactorDetail_ProductID) AS ProductID,
			CASE WHEN ps.ProductSerial_ReferID IN (1, 32, 34, 48) THEN 1 ELSE 2 END AS Kind
		FROM dbo.ProductSerial ps
		LEFT JOIN dbo.FactorDetail fd ON fd.FactorDetail_ID = ps.ProductSerial_FactorDetailID
		WHERE ISNULL(ps.ProductSerial_Recycle, 0) = 0
	)
	SELECT s.*, ROW_NUMBER() OVER (ORDER BY s.ProductID, s.ProductSerial_Serial, s.ProductSerial_ID) AS RowNum
	FROM s
	WHERE (@myProductID IS NULL OR s.ProductID = @myProductID)
		AND (ISNULL(@mySerial, '') = '' OR s.ProductSerial_Serial LIKE '%' + @mySerial + '%')
		AND ((@myTypeSerial IN (1, 2) AND s.Kind = @myTypeSerial)
			OR (@myTypeSerial IN (3, 4) AND s.Kind = @myTypeSerial - 2 AND NOT EXISTS (SELECT 1 FROM s o
				WHERE o.ProductID = s.ProductID AND o.ProductSerial_Serial = s.ProductSerial_Serial AND o.Kind <> s.Kind)));
GO

-- One page of the serials of dbo.SerialStatusRows with the product.
CREATE OR ALTER PROCEDURE dbo.sp_SerialStatus
	@myUSID INT,
	@myProductID INT,
	@myTypeSerial INT,
	@mySerial NVARCHAR(MAX),
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[ProductSerial_ReferID] INT NULL,
		[ProductSerial_ID] INT NOT NULL,
		[ProductSerial_Serial] NVARCHAR(MAX) NULL,
		[Product_Code] BIGINT NULL,
		[ProductName] NVARCHAR(MAX) NULL
	);
	INSERT INTO @Result ([ProductSerial_ReferID], [ProductSerial_ID], [ProductSerial_Serial], [Product_Code], [ProductName])
	SELECT s.ProductSerial_ReferID, s.ProductSerial_ID, s.ProductSerial_Serial, p.Product_Code, p.Product_Name
	FROM dbo.SerialStatusRows(@myProductID, @myTypeSerial, @mySerial) s
	LEFT JOIN dbo.Product p ON p.Product_ID = s.ProductID
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR s.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [ProductSerial_ReferID], [ProductSerial_ID], [ProductSerial_Serial], [Product_Code], [ProductName] FROM @Result;
END
GO

-- How many serials of the kind dbo.SerialStatusRows holds (all pages).
CREATE OR ALTER PROCEDURE dbo.sp_SerialStatusRowCount
	@myUSID INT,
	@myProductID INT,
	@myTypeSerial INT,
	@mySerial NVARCHAR(MAX),
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowCountAll] INT NULL
	);
	INSERT INTO @Result ([RowCountAll])
	SELECT COUNT(*) FROM dbo.SerialStatusRows(@myProductID, @myTypeSerial, @mySerial) s;
	SELECT [RowCountAll] FROM @Result;
END
GO

-- A product's stock and weighted average buy fee up to a date: the signed quantities of
-- dbo.StockMoves and the amount over the count of its buy lines (refer 1), the same average
-- the product statistics (sp_AmarProductWithAvgFee) show; with @DocumentType only the invoices
-- whose accounting document has that document type.
CREATE OR ALTER FUNCTION dbo.ProductRemainAvgFee(@ToDate DATE, @DocumentType INT)
RETURNS TABLE
AS
RETURN
	SELECT m.FactorDetail_ProductID, SUM(m.Qty) AS Remain,
		SUM(CASE WHEN m.Factor_ReferID = 1 THEN m.FactorDetail_TotalAmount END) / NULLIF(SUM(CASE WHEN m.Factor_ReferID = 1 THEN m.Qty END), 0) AS AvgFee
	FROM dbo.StockMoves() m
	INNER JOIN dbo.Factor f ON f.Factor_ID = m.Factor_ID
	LEFT JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = f.Factor_AccountDocID
	WHERE (@ToDate IS NULL OR CAST(m.Factor_FactorDate AS DATE) <= @ToDate)
		AND (@DocumentType IS NULL OR d.AccountingDocument_DocumentType = @DocumentType)
	GROUP BY m.FactorDetail_ProductID;
GO

-- The sale price list (GetListPrice): the live products of a group (@myGroupProduct, "0" all)
-- whose code starts with @myparenProductCode ("0" all), with stock, units, first sale fee, last
-- buy and sale fees and the fee of each price title ([1]..[10] are the TitlePriceList ids) named
-- in @mysss ("[3],[7]"; empty: every title).
CREATE OR ALTER PROCEDURE dbo.sp_SetPriceList
	@myGroupProduct VARCHAR(18),
	@mysss NVARCHAR(200),
	@myquery NVARCHAR(MAX),
	@myparenProductCode VARCHAR(18)
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[IsHaveInStore] INT NULL,
		[GProduct_Name] NVARCHAR(500) NULL,
		[GProduct_PrimerySerial] NVARCHAR(500) NULL,
		[Product_id] INT NULL,
		[PRoduct_Name] NVARCHAR(500) NULL,
		[product_UnitFirst_ID] INT NULL,
		[Product_UnitSecond] INT NULL,
		[Product_UnitThird] INT NULL,
		[Product_PrimerySerial] NVARCHAR(500) NULL,
		[product_shortName] NVARCHAR(500) NULL,
		[product_code] BIGINT NULL,
		[sumtedad] MONEY NULL,
		[Product_PrimeryFiSale] MONEY NULL,
		[product_lastFeeBuy] MONEY NULL,
		[Product_LastFeeSale] MONEY NULL,
		[Product_Parentcode] BIGINT NULL,
		[[1]]] MONEY NULL,
		[[2]]] MONEY NULL,
		[[3]]] MONEY NULL,
		[[4]]] MONEY NULL,
		[[5]]] MONEY NULL,
		[[6]]] MONEY NULL,
		[[7]]] MONEY NULL,
		[[8]]] MONEY NULL,
		[[9]]] MONEY NULL,
		[[10]]] MONEY NULL
	);
	WITH st AS (
		SELECT m.FactorDetail_ProductID, SUM(m.Qty) AS Qty,
			(SELECT TOP 1 l.FactorDetail_FeeAmount FROM dbo.StockMoves() l WHERE l.FactorDetail_ProductID = m.FactorDetail_ProductID AND l.Factor_ReferID = 2
				ORDER BY l.Factor_FactorDate DESC, l.FactorDetail_ID DESC) AS LastFeeSale
		FROM dbo.StockMoves() m
		GROUP BY m.FactorDetail_ProductID
	), fee AS (
		SELECT s.SubSaleFiProduct_Product_ID, s.SubSaleFiProduct_TitleID, MAX(s.SubSaleFiProduct_SaleFi) AS SaleFi
		FROM dbo.SubSaleFiProduct s
		WHERE ISNULL(@mysss, '') = '' OR @mysss LIKE '%[[]' + CAST(s.SubSaleFiProduct_TitleID AS NVARCHAR(10)) + ']%'
		GROUP BY s.SubSaleFiProduct_Product_ID, s.SubSaleFiProduct_TitleID
	)
	INSERT INTO @Result ([IsHaveInStore], [GProduct_Name], [GProduct_PrimerySerial], [Product_id], [PRoduct_Name], [product_UnitFirst_ID], [Product_UnitSecond], [Product_UnitThird], [Product_PrimerySerial], [product_shortName], [product_code], [sumtedad], [Product_PrimeryFiSale], [product_lastFeeBuy], [Product_LastFeeSale], [Product_Parentcode], [[1]]], [[2]]], [[3]]], [[4]]], [[5]]], [[6]]], [[7]]], [[8]]], [[9]]], [[10]]])
	SELECT CASE WHEN ISNULL(st.Qty, 0) > 0 THEN 1 ELSE 0 END, p.Product_Name, p.Product_PrimerySerial, p.Product_ID, p.Product_Name,
		p.Product_UnitFirst_ID, p.Product_UnitSecond, p.Product_UnitThird, p.Product_PrimerySerial, p.Product_ShortName, p.Product_Code,
		ISNULL(st.Qty, 0), p.Product_PrimeryFiSale, p.Product_LastFeeBuy, st.LastFeeSale, p.Product_ParentCode,
		(SELECT f.SaleFi FROM fee f WHERE f.SubSaleFiProduct_Product_ID = p.Product_ID AND f.SubSaleFiProduct_TitleID = 1),
		(SELECT f.SaleFi FROM fee f WHERE f.SubSaleFiProduct_Product_ID = p.Product_ID AND f.SubSaleFiProduct_TitleID = 2),
		(SELECT f.SaleFi FROM fee f WHERE f.SubSaleFiProduct_Product_ID = p.Product_ID AND f.SubSaleFiProduct_TitleID = 3),
		(SELECT f.SaleFi FROM fee f WHERE f.SubSaleFiProduct_Product_ID = p.Product_ID AND f.SubSaleFiProduct_TitleID = 4),
		(SELECT f.SaleFi FROM fee f WHERE f.SubSaleFiProduct_Product_ID = p.Product_ID AND f.SubSaleFiProduct_TitleID = 5),
		(SELECT f.SaleFi FROM fee f WHERE f.SubSaleFiProduct_Product_ID = p.Product_ID AND f.SubSaleFiProduct_TitleID = 6),
		(SELECT f.SaleFi FROM fee f WHERE f.SubSaleFiProduct_Product_ID = p.Product_ID AND f.SubSaleFiProduct_TitleID = 7),
		(SELECT f.SaleFi FROM fee f WHERE f.SubSaleFiProduct_Product_ID = p.Product_ID AND f.SubSaleFiProduct_TitleID = 8),
		(SELECT f.SaleFi FROM fee f WHERE f.SubSaleFiProduct_Product_ID = p.Product_ID AND f.SubSaleFiProduct_TitleID = 9),
		(SELECT f.SaleFi FROM fee f WHERE f.SubSaleFiProduct_Product_ID = p.Product_ID AND f.SubSaleFiProduct_TitleID = 10)
	FROM dbo.Product p
	LEFT JOIN st ON st.FactorDetail_ProductID = p.Product_ID
	WHERE ISNULL(p.Product_Recycle, 0) = 0
		AND (ISNULL(@myGroupProduct, '0') IN ('0', '') OR CAST(p.Product_GroupID AS VARCHAR(18)) = @myGroupProduct)
		AND (ISNULL(@myparenProductCode, '0') IN ('0', '') OR CAST(p.Product_Code AS VARCHAR(18)) LIKE @myparenProductCode + '%');
	SELECT [IsHaveInStore], [GProduct_Name], [GProduct_PrimerySerial], [Product_id], [PRoduct_Name], [product_UnitFirst_ID], [Product_UnitSecond], [Product_UnitThird], [Product_PrimerySerial], [product_shortName], [product_code], [sumtedad], [Product_PrimeryFiSale], [product_lastFeeBuy], [Product_LastFeeSale], [Product_Parentcode], [[1]]], [[2]]], [[3]]], [[4]]], [[5]]], [[6]]], [[7]]], [[8]]], [[9]]], [[10]]] FROM @Result ORDER BY [product_code];
END
GO

-- The live permanent (journal) documents the permanent list (UcReportAllPermanentsList)
-- filters: description, dates, times and number; numbered by date (@myOrderType 1) or number (2).
CREATE OR ALTER FUNCTION dbo.PermanentDocumentRows(@myOrderType INT, @myDescription NVARCHAR(30), @myFromDate DATE, @myToDate DATE,
	@myNumber DECIMAL(18,0), @myFromtime TIME, @myToTime TIME)
RETURNS TABLE
AS
RETURN
	SELECT j.*, ROW_NUMBER() OVER (ORDER BY CASE WHEN @myOrderType = 2 THEN NULL ELSE j.Journal_DateDoc END, j.Journal_IDCode, j.Journal_ID) AS RowNum
	FROM dbo.JournalDocument j
	WHERE ISNULL(j.Journal_Recycle, 0) = 0
		AND (ISNULL(@myDescription, '') = '' OR j.Journal_Description LIKE '%' + @myDescription + '%')
		AND (@myFromDate IS NULL OR CAST(j.Journal_DateDoc AS DATE) >= @myFromDate)
		AND (@myToDate IS NULL OR CAST(j.Journal_DateDoc AS DATE) <= @myToDate)
		AND (@myNumber IS NULL OR j.Journal_IDCode = @myNumber)
		AND (@myFromtime IS NULL OR CAST(j.Journal_DateSet AS TIME) >= @myFromtime)
		AND (@myToTime IS NULL OR CAST(j.Journal_DateSet AS TIME) <= @myToTime);
GO

-- One page of the permanent documents of dbo.PermanentDocumentRows.
CREATE OR ALTER PROCEDURE dbo.sp_ShowPermanentDocument
	@myUSID INT,
	@myOrderType INT,
	@myDescription NVARCHAR(30),
	@myFromDate DATE,
	@myToDate DATE,
	@myNumber DECIMAL(18,0),
	@myFromtime TIME,
	@myToTime TIME,
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowNum] BIGINT NULL,
		[Journal_DateDoc] DATE NULL,
		[Journal_IDCode] MONEY NULL,
		[Journal_ID] INT NOT NULL,
		[Journal_Description] NVARCHAR(MAX) NULL,
		[Journal_DateSet] DATETIME NULL
	);
	INSERT INTO @Result ([RowNum], [Journal_DateDoc], [Journal_IDCode], [Journal_ID], [Journal_Description], [Journal_DateSet])
	SELECT j.RowNum, j.Journal_DateDoc, j.Journal_IDCode, j.Journal_ID, j.Journal_Description, j.Journal_DateSet
	FROM dbo.PermanentDocumentRows(@myOrderType, @myDescription, @myFromDate, @myToDate, @myNumber, @myFromtime, @myToTime) j
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR j.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [RowNum], [Journal_DateDoc], [Journal_IDCode], [Journal_ID], [Journal_Description], [Journal_DateSet] FROM @Result ORDER BY [RowNum];
END
GO

-- How many permanent documents sp_ShowPermanentDocument pages through (same filters).
CREATE OR ALTER PROCEDURE dbo.sp_ShowPermanentDocumentRowCount
	@myUSID INT,
	@myOrderType INT,
	@myDescription NVARCHAR(30),
	@myFromDate DATE,
	@myToDate DATE,
	@myNumber DECIMAL(18,0),
	@myFromtime TIME,
	@myToTime TIME
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[AllRowCount] INT NULL
	);
	INSERT INTO @Result ([AllRowCount])
	SELECT COUNT(*) FROM dbo.PermanentDocumentRows(@myOrderType, @myDescription, @myFromDate, @myToDate, @myNumber, @myFromtime, @myToTime) j;
	SELECT [AllRowCount] FROM @Result;
END
GO

-- One product's weighted average buy fee up to a date (dbo.ProductRemainAvgFee).
CREATE OR ALTER PROCEDURE dbo.sp_SingleProductAvgFee
	@myToDate DATE,
	@myProductID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[AvgFee] INT NULL
	);
	INSERT INTO @Result ([AvgFee])
	SELECT CAST(a.AvgFee AS INT) FROM dbo.ProductRemainAvgFee(@myToDate, NULL) a WHERE a.FactorDetail_ProductID = @myProductID;
	SELECT [AvgFee] FROM @Result;
END
GO

-- The cash lines (RecivePaymentDetail refer 10 cash, 7 cash settlement) of the live receipts
-- (RecivePayment refer 3) and payments (4) a user recorded between two dates; Amount is signed
-- (+ received, - paid).
CREATE OR ALTER FUNCTION dbo.UserCashRows(@myUserID INT, @myFromDate DATE, @myToDate DATE)
RETURNS TABLE
AS
RETURN
	SELECT rp.RecivePayment_USID, rp.RecivePayment_ReferID, rp.RecivePayment_Date, rp.RecivePayment_DateSet, rd.RecivePaymentDetail_CashID,
		ISNULL(rd.RecivePaymentDetail_Amount, 0) * CASE WHEN rd.RecivePaymentDetail_CurrencyID > 1 THEN ISNULL(rd.RecivePaymentDetail_CurrencyPrice, 1) ELSE 1 END AS Amount,
		CASE WHEN rp.RecivePayment_ReferID = 3 THEN 1 ELSE -1 END AS Sign
	FROM dbo.RecivePaymentDetail rd
	INNER JOIN dbo.RecivePayment rp ON rp.RecivePayment_ID = rd.RecivePaymentDetail_RecivePaymentID
	WHERE ISNULL(rp.RecivePayment_Recycle, 0) = 0 AND rp.RecivePayment_ReferID IN (3, 4) AND rd.RecivePaymentDetail_ReferID IN (7, 10)
		AND (@myUserID IS NULL OR rp.RecivePayment_USID = @myUserID)
		AND (@myFromDate IS NULL OR CAST(rp.RecivePayment_Date AS DATE) >= @myFromDate)
		AND (@myToDate IS NULL OR CAST(rp.RecivePayment_Date AS DATE) <= @myToDate);
GO
-- The live cheque operations a user recorded between two dates: received cheques (performance
-- refer 20) and paid ones (21 customer cheque paid, 22 own cheque paid).
CREATE OR ALTER FUNCTION dbo.UserChequeRows(@myUserID INT, @myFromDate DATE, @myToDate DATE)
RETURNS TABLE
AS
RETURN
	SELECT cp.CheckPerformance_USID, cp.CheckPerformance_ReferID, cp.CheckPerformance_DateSet, cp.CheckPerformance_CustomerID, c.Check_CustomerID,
		c.Check_checking, c.Check_SerialID, c.Check_RowID, c.Check_CalendarDate, c.Check_AllBankID,
		ISNULL(c.Check_Amount, 0) * CASE WHEN c.Check_CurrencyID > 1 THEN ISNULL(c.Check_CurrencyPrice, 1) ELSE 1 END AS Amount
	FROM dbo.CheckPerformance cp
	INNER JOIN dbo.[Check] c ON c.Check_ID = cp.CheckPerformance_CheckID
	WHERE ISNULL(cp.CheckPerformance_Recycle, 0) = 0 AND ISNULL(c.Check_Recycle, 0) = 0 AND cp.CheckPerformance_ReferID IN (20, 21, 22)
		AND (@myUserID IS NULL OR cp.CheckPerformance_USID = @myUserID)
		AND (@myFromDate IS NULL OR CAST(ISNULL(cp.CheckPerformance_PerformanceDate, cp.CheckPerformance_DateSet) AS DATE) >= @myFromDate)
		AND (@myToDate IS NULL OR CAST(ISNULL(cp.CheckPerformance_PerformanceDate, cp.CheckPerformance_DateSet) AS DATE) <= @myToDate);
GO
-- The bank lines of the live bank operations a user recorded between two dates.
CREATE OR ALTER FUNCTION dbo.UserDepositRows(@myUserID INT, @myFromDate DATE, @myToDate DATE)
RETURNS TABLE
AS
RETURN
	SELECT b.BankOperation_USID, b.BankOperation_Date, b.BankOperation_DateSet, bd.BankOperationDetail_BankID,
		ISNULL(bd.BankOperationDetail_Amount, 0) * CASE WHEN bd.BankOperationDetail_CurrencyID > 1 THEN ISNULL(bd.BankOperationDetail_CurrencyPrice, 1) ELSE 1 END AS Amount
	FROM dbo.BankOperationDetail bd
	INNER JOIN dbo.BankOperation b ON b.BankOperation_ID = bd.BankOperationDetail_BankOperationID
	WHERE ISNULL(b.BankOperation_Recycle, 0) = 0 AND bd.BankOperationDetail_BankID IS NOT NULL
		AND (@myUserID IS NULL OR b.BankOperation_USID = @myUserID)
		AND (@myFromDate IS NULL OR CAST(b.BankOperation_Date AS DATE) >= @myFromDate)
		AND (@myToDate IS NULL OR CAST(b.BankOperation_Date AS DATE) <= @myToDate);
GO

-- Each live user's financial work between two dates (FillBankUser): net cash received less paid,
-- count and amount of cheques received and paid, and bank deposits.
CREATE OR ALTER PROCEDURE dbo.sp_StatusBankUser
	@myFromDate DATE,
	@myToDate DATE
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Users_UserName] NVARCHAR(MAX) NULL,
		[Users_ID] INT NULL,
		[SumAmoutCheckPay] MONEY NULL,
		[SumAmoutCheckRecieve] MONEY NULL,
		[SumDeposit] MONEY NULL,
		[SumCountCheckPay] INT NULL,
		[SumCountCheckRecieve] INT NULL,
		[SumCash] MONEY NULL
	);
	INSERT INTO @Result ([Users_UserName], [Users_ID], [SumAmoutCheckPay], [SumAmoutCheckRecieve], [SumDeposit], [SumCountCheckPay], [SumCountCheckRecieve], [SumCash])
	SELECT u.Users_UserName, u.Users_ID,
		(SELECT SUM(q.Amount) FROM dbo.UserChequeRows(u.Users_ID, @myFromDate, @myToDate) q WHERE q.CheckPerformance_ReferID IN (21, 22)),
		(SELECT SUM(q.Amount) FROM dbo.UserChequeRows(u.Users_ID, @myFromDate, @myToDate) q WHERE q.CheckPerformance_ReferID = 20),
		(SELECT SUM(d.Amount) FROM dbo.UserDepositRows(u.Users_ID, @myFromDate, @myToDate) d),
		(SELECT COUNT(*) FROM dbo.UserChequeRows(u.Users_ID, @myFromDate, @myToDate) q WHERE q.CheckPerformance_ReferID IN (21, 22)),
		(SELECT COUNT(*) FROM dbo.UserChequeRows(u.Users_ID, @myFromDate, @myToDate) q WHERE q.CheckPerformance_ReferID = 20),
		(SELECT SUM(k.Amount * k.Sign) FROM dbo.UserCashRows(u.Users_ID, @myFromDate, @myToDate) k)
	FROM dbo.[User] u
	WHERE ISNULL(u.Users_Recycle, 0) = 0;
	SELECT [Users_UserName], [Users_ID], [SumAmoutCheckPay], [SumAmoutCheckRecieve], [SumDeposit], [SumCountCheckPay], [SumCountCheckRecieve], [SumCash] FROM @Result ORDER BY [Users_ID];
END
GO

-- One user's cash receipts and payments between two dates, newest first.
CREATE OR ALTER PROCEDURE dbo.sp_StatusBankUserCash
	@myUserID INT,
	@myFromDate DATE,
	@myToDate DATE
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[typeAction] NVARCHAR(MAX) NULL,
		[RecivePayment_DateSet] DATETIME NULL,
		[RecivePayment_Date] DATETIME NULL,
		[Cash_Name] NVARCHAR(MAX) NULL,
		[Cash_ID] INT NULL,
		[RecivePaymentDetail_Amount] MONEY NULL
	);
	INSERT INTO @Result ([typeAction], [RecivePayment_DateSet], [RecivePayment_Date], [Cash_Name], [Cash_ID], [RecivePaymentDetail_Amount])
	SELECT CASE WHEN k.Sign = 1 THEN N'دریافت' ELSE N'پرداخت' END, k.RecivePayment_DateSet, k.RecivePayment_Date, c.Cash_Name, c.Cash_ID, k.Amount
	FROM dbo.UserCashRows(@myUserID, @myFromDate, @myToDate) k
	LEFT JOIN dbo.Cash c ON c.Cash_ID = k.RecivePaymentDetail_CashID;
	SELECT [typeAction], [RecivePayment_DateSet], [RecivePayment_Date], [Cash_Name], [Cash_ID], [RecivePaymentDetail_Amount] FROM @Result ORDER BY [RecivePayment_Date] DESC, [RecivePayment_DateSet] DESC;
END
GO

-- One user's received and paid cheques between two dates, with the bank, the person who paid the
-- cheque (the cheque's person) and the one who received it (the operation's person).
CREATE OR ALTER PROCEDURE dbo.sp_StatusBankUserCheque
	@myUserID INT,
	@myFromDate DATE,
	@myToDate DATE
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[CheckPerformance_ReferID] INT NULL,
		[customerrecievefamily] NVARCHAR(MAX) NULL,
		[customerrecivename] NVARCHAR(MAX) NULL,
		[customerpayfamily] NVARCHAR(MAX) NULL,
		[customerpayname] NVARCHAR(MAX) NULL,
		[Check_checking] NVARCHAR(MAX) NULL,
		[Check_SerialID] NVARCHAR(MAX) NULL,
		[Check_RowID] NVARCHAR(MAX) NULL,
		[CheckPerformance_DateSet] DATETIME NULL,
		[Check_CalendarDate] DATE NULL,
		[AllBank_Name] NVARCHAR(MAX) NULL,
		[AllBank_ID] INT NULL,
		[Check_Amount] MONEY NULL
	);
	INSERT INTO @Result ([CheckPerformance_ReferID], [customerrecievefamily], [customerrecivename], [customerpayfamily], [customerpayname], [Check_checking], [Check_SerialID], [Check_RowID], [CheckPerformance_DateSet], [Check_CalendarDate], [AllBank_Name], [AllBank_ID], [Check_Amount])
	SELECT q.CheckPerformance_ReferID, cr.Customer_family, cr.Customer_Name, cp.Customer_family, cp.Customer_Name, q.Check_checking, q.Check_SerialID,
		q.Check_RowID, q.CheckPerformance_DateSet, q.Check_CalendarDate, b.AllBank_Name, b.AllBank_ID, q.Amount
	FROM dbo.UserChequeRows(@myUserID, @myFromDate, @myToDate) q
	LEFT JOIN dbo.AllBank b ON b.AllBank_ID = q.Check_AllBankID
	LEFT JOIN dbo.Customer cp ON cp.Customer_ID = q.Check_CustomerID
	LEFT JOIN dbo.Customer cr ON cr.Customer_ID = q.CheckPerformance_CustomerID;
	SELECT [CheckPerformance_ReferID], [customerrecievefamily], [customerrecivename], [customerpayfamily], [customerpayname], [Check_checking], [Check_SerialID], [Check_RowID], [CheckPerformance_DateSet], [Check_CalendarDate], [AllBank_Name], [AllBank_ID], [Check_Amount] FROM @Result ORDER BY [CheckPerformance_DateSet] DESC;
END
GO

-- One user's bank deposits between two dates, newest first.
CREATE OR ALTER PROCEDURE dbo.sp_StatusBankUserDeposit
	@myUserID INT,
	@myFromDate DATE,
	@myToDate DATE
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[BankOperation_DateSet] DATETIME NULL,
		[BankOperation_Date] DATETIME NULL,
		[Bank_Name] NVARCHAR(MAX) NULL,
		[Bank_ID] INT NULL,
		[BankOperationDetail_Amount] MONEY NULL
	);
	INSERT INTO @Result ([BankOperation_DateSet], [BankOperation_Date], [Bank_Name], [Bank_ID], [BankOperationDetail_Amount])
	SELECT d.BankOperation_DateSet, d.BankOperation_Date, b.Bank_Name, b.Bank_ID, d.Amount
	FROM dbo.UserDepositRows(@myUserID, @myFromDate, @myToDate) d
	LEFT JOIN dbo.Bank b ON b.Bank_ID = d.BankOperationDetail_BankID;
	SELECT [BankOperation_DateSet], [BankOperation_Date], [Bank_Name], [Bank_ID], [BankOperationDetail_Amount] FROM @Result ORDER BY [BankOperation_Date] DESC, [BankOperation_DateSet] DESC;
END
GO

-- The product cardex lines of the invoices and storage slips (dbo.StockMoves) the cardex
-- (GetStorageProductCardex) filters: user, product, store, dates, times, refer and the lines
-- carrying one of the attribute values @myListOfAttributeID (comma list); numbered by date.
CREATE OR ALTER FUNCTION dbo.StorageProductCardexRows(@myUsers INT, @myProductId INT, @myStorageId INT, @myFromDate DATE, @myToDate DATE,
	@myFromtime TIME, @myToTime TIME, @myReferID INT, @myListOfAttributeID NVARCHAR(100))
RETURNS TABLE
AS
RETURN
	SELECT m.FactorDetail_ID, m.Factor_ReferID, m.Factor_FactorNum, m.Factor_FactorDate, m.Factor_CustomerID, m.FactorDetail_ProductID,
		m.FactorDetail_FeeAmount, fd.FactorDetail_Description, fd.FactorDetail_CurrencyID, fd.FactorDetail_CurrencyPrice,
		CASE WHEN m.Qty > 0 THEN m.Qty ELSE 0 END AS inProduct, CASE WHEN m.Qty < 0 THEN -m.Qty ELSE 0 END AS OutProduct,
		ROW_NUMBER() OVER (ORDER BY m.Factor_FactorDate, m.Factor_FactorNum, m.FactorDetail_ID, m.Qty DESC) AS RowNum
	FROM dbo.StockMoves() m
	INNER JOIN dbo.Factor f ON f.Factor_ID = m.Factor_ID
	INNER JOIN dbo.FactorDetail fd ON fd.FactorDetail_ID = m.FactorDetail_ID
	WHERE (@myUsers IS NULL OR f.Factor_USID = @myUsers)
		AND (@myProductId IS NULL OR m.FactorDetail_ProductID = @myProductId)
		AND (@myStorageId IS NULL OR m.StoreID = @myStorageId)
		AND (@myFromDate IS NULL OR CAST(m.Factor_FactorDate AS DATE) >= @myFromDate)
		AND (@myToDate IS NULL OR CAST(m.Factor_FactorDate AS DATE) <= @myToDate)
		AND (@myFromtime IS NULL OR CAST(f.Factor_DateSet AS TIME) >= @myFromtime)
		AND (@myToTime IS NULL OR CAST(f.Factor_DateSet AS TIME) <= @myToTime)
		AND (@myReferID IS NULL OR m.Factor_ReferID = @myReferID)
		AND (ISNULL(@myListOfAttributeID, '') = '' OR EXISTS (SELECT 1 FROM dbo.FactorDetailAttribute a
			WHERE a.FactorDetailAttribute_FacrorDetailID = m.FactorDetail_ID AND ISNULL(a.FactorDetailAttribute_Recycle, 0) = 0
				AND ',' + REPLACE(@myListOfAttributeID, ' ', '') + ',' LIKE '%,' + CAST(a.FactorDetailAttribute_AttributeValueID AS NVARCHAR(10)) + ',%'));
GO
-- The product lines of the live production documents the production cardex filters: user,
-- product, store, dates, times, the refer of the document's accounting document and attribute
-- values (comma list); a produced product (TypeContent 1) comes into the store, a consumed one
-- (3) goes out; numbered by date.
CREATE OR ALTER FUNCTION dbo.StorageProduceCardexRows(@myUsers INT, @myProductId INT, @myStorageId INT, @myFromDate DATE, @myToDate DATE,
	@myFromtime TIME, @myToTime TIME, @myReferID INT, @myListOfAttributeID NVARCHAR(100))
RETURNS TABLE
AS
RETURN
	SELECT pd.ProduceDocDetail_ID, pd.ProduceDocDetail_ProductOrCustomerID, pd.ProduceDocDetail_Description, pd.ProduceDocDetail_Fee,
		pd.ProduceDocDetail_Date, ph.ProduceDocHeader_CodeDocManually, d.AccountingDocument_ReferID,
		CASE WHEN pd.ProduceDocDetail_TypeContent = 1 THEN ISNULL(pd.ProduceDocDetail_QTY, 0) ELSE 0 END AS inProduct,
		CASE WHEN pd.ProduceDocDetail_TypeContent = 3 THEN ISNULL(pd.ProduceDocDetail_QTY, 0) ELSE 0 END AS OutProduct,
		ROW_NUMBER() OVER (ORDER BY pd.ProduceDocDetail_Date, ph.ProduceDocHeader_CodeDocManually, pd.ProduceDocDetail_ID) AS RowNum
	FROM dbo.ProduceDocDetail pd
	INNER JOIN dbo.ProduceDocHeader ph ON ph.ProduceDocHeader_ID = pd.ProduceDocDetail_DocHeaderId
	LEFT JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = ph.ProduceDocHeader_AccountingDocId
	WHERE ISNULL(ph.ProduceDocHeader_Recycle, 0) = 0 AND ISNULL(pd.ProduceDocDetail_Recycle, 0) = 0 AND pd.ProduceDocDetail_TypeContent IN (1, 3)
		AND (@myUsers IS NULL OR ph.ProduceDocHeader_USID = @myUsers)
		AND (@myProductId IS NULL OR pd.ProduceDocDetail_ProductOrCustomerID = @myProductId)
		AND (@myStorageId IS NULL OR pd.ProduceDocDetail_StoreId = @myStorageId)
		AND (@myFromDate IS NULL OR CAST(pd.ProduceDocDetail_Date AS DATE) >= @myFromDate)
		AND (@myToDate IS NULL OR CAST(pd.ProduceDocDetail_Date AS DATE) <= @myToDate)
		AND (@myFromtime IS NULL OR CAST(pd.ProduceDocDetail_DateSet AS TIME) >= @myFromtime)
		AND (@myToTime IS NULL OR CAST(pd.ProduceDocDetail_DateSet AS TIME) <= @myToTime)
		AND (@myReferID IS NULL OR d.AccountingDocument_ReferID = @myReferID)
		AND (ISNULL(@myListOfAttributeID, '') = '' OR EXISTS (SELECT 1 FROM dbo.ProduceDocDetailAttribute a
			WHERE a.ProduceDocDetailAttribute_FacrorDetailID = pd.ProduceDocDetail_ID AND ISNULL(a.ProduceDocDetailAttribute_Recycle, 0) = 0
				AND ',' + REPLACE(@myListOfAttributeID, ' ', '') + ',' LIKE '%,' + CAST(a.ProduceDocDetailAttribute_AttributeValueID AS NVARCHAR(10)) + ',%'));
GO

-- One page of the production cardex lines of dbo.StorageProduceCardexRows with the product.
CREATE OR ALTER PROCEDURE dbo.sp_StorageProduceProductCardex
	@myUSID INT,
	@myUsers INT,
	@myProductId INT,
	@myStorageId INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT,
	@myListOfAttributeID NVARCHAR(100),
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Product_Code] BIGINT NULL,
		[Product_Name] NVARCHAR(MAX) NULL,
		[ReferID] INT NOT NULL,
		[FactorDetail_Description] NVARCHAR(MAX) NULL,
		[ProduceDocHeader_CodeDocManually] DECIMAL(18,0) NULL,
		[FeeAmount] DECIMAL(18,2) NULL,
		[OutProduct] DECIMAL(18,2) NULL,
		[inProduct] DECIMAL(18,2) NULL,
		[ProduceDocDetail_Date] DATETIME NULL,
		[RowNum] BIGINT NULL,
		[FactorDetail_CurrencyPrice] INT NULL,
		[CurrencyUnit_Title] NVARCHAR(MAX) NULL
	);
	INSERT INTO @Result ([Product_Code], [Product_Name], [ReferID], [FactorDetail_Description], [ProduceDocHeader_CodeDocManually], [FeeAmount], [OutProduct], [inProduct], [ProduceDocDetail_Date], [RowNum], [FactorDetail_CurrencyPrice], [CurrencyUnit_Title])
	SELECT p.Product_Code, p.Product_Name, ISNULL(x.AccountingDocument_ReferID, 0), x.ProduceDocDetail_Description, x.ProduceDocHeader_CodeDocManually,
		x.ProduceDocDetail_Fee, x.OutProduct, x.inProduct, x.ProduceDocDetail_Date, x.RowNum, NULL, NULL
	FROM dbo.StorageProduceCardexRows(@myUsers, @myProductId, @myStorageId, @myFromDate, @myToDate, @myFromtime, @myToTime, @myReferID,
		@myListOfAttributeID) x
	LEFT JOIN dbo.Product p ON p.Product_ID = x.ProduceDocDetail_ProductOrCustomerID
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR x.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [Product_Code], [Product_Name], [ReferID], [FactorDetail_Description], [ProduceDocHeader_CodeDocManually], [FeeAmount], [OutProduct], [inProduct], [ProduceDocDetail_Date], [RowNum], [FactorDetail_CurrencyPrice], [CurrencyUnit_Title] FROM @Result ORDER BY [RowNum];
END
GO

-- How many lines sp_StorageProduceProductCardex pages through (same filters).
CREATE OR ALTER PROCEDURE dbo.sp_StorageProduceProductCardexRowCount
	@myUSID INT,
	@myUsers INT,
	@myProductId INT,
	@myStorageId INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT,
	@myListOfAttributeID NVARCHAR(100)
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowCountAll] INT NULL
	);
	INSERT INTO @Result ([RowCountAll])
	SELECT COUNT(*) FROM dbo.StorageProduceCardexRows(@myUsers, @myProductId, @myStorageId, @myFromDate, @myToDate, @myFromtime, @myToTime,
		@myReferID, @myListOfAttributeID) x;
	SELECT [RowCountAll] FROM @Result;
END
GO

-- One page of the invoice and storage slip cardex lines of dbo.StorageProductCardexRows with the
-- product, the person and the line's currency.
CREATE OR ALTER PROCEDURE dbo.sp_StorageProductCardex
	@myUSID INT,
	@myUsers INT,
	@myProductId INT,
	@myStorageId INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT,
	@myListOfAttributeID NVARCHAR(100),
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[customerid] INT NULL,
		[Product_Code] BIGINT NULL,
		[Product_Name] NVARCHAR(MAX) NULL,
		[CustomerNameFamily] NVARCHAR(MAX) NULL,
		[Factor_ReferID] INT NULL,
		[FactorDetail_Description] NVARCHAR(MAX) NULL,
		[Factor_FactorNum] MONEY NULL,
		[FactorDetail_FeeAmount] MONEY NULL,
		[OutProduct] DECIMAL(18,2) NULL,
		[inProduct] DECIMAL(18,2) NULL,
		[Factor_FactorDate] DATETIME NULL,
		[RowNum] BIGINT NULL,
		[FactorDetail_CurrencyPrice] INT NULL,
		[CurrencyUnit_Title] NVARCHAR(MAX) NULL
	);
	INSERT INTO @Result ([customerid], [Product_Code], [Product_Name], [CustomerNameFamily], [Factor_ReferID], [FactorDetail_Description], [Factor_FactorNum], [FactorDetail_FeeAmount], [OutProduct], [inProduct], [Factor_FactorDate], [RowNum], [FactorDetail_CurrencyPrice], [CurrencyUnit_Title])
	SELECT x.Factor_CustomerID, p.Product_Code, p.Product_Name, ISNULL(c.Customer_Name, '') + ' ' + ISNULL(c.Customer_family, ''), x.Factor_ReferID,
		x.FactorDetail_Description, x.Factor_FactorNum, x.FactorDetail_FeeAmount, x.OutProduct, x.inProduct, x.Factor_FactorDate, x.RowNum,
		x.FactorDetail_CurrencyPrice, u.CurrencyUnit_Title
	FROM dbo.StorageProductCardexRows(@myUsers, @myProductId, @myStorageId, @myFromDate, @myToDate, @myFromtime, @myToTime, @myReferID,
		@myListOfAttributeID) x
	LEFT JOIN dbo.Product p ON p.Product_ID = x.FactorDetail_ProductID
	LEFT JOIN dbo.Customer c ON c.Customer_ID = x.Factor_CustomerID
	LEFT JOIN dbo.CurrencyUnit u ON u.CurrencyUnit_ID = x.FactorDetail_CurrencyID AND x.FactorDetail_CurrencyID > 1
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR x.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [customerid], [Product_Code], [Product_Name], [CustomerNameFamily], [Factor_ReferID], [FactorDetail_Description], [Factor_FactorNum], [FactorDetail_FeeAmount], [OutProduct], [inProduct], [Factor_FactorDate], [RowNum], [FactorDetail_CurrencyPrice], [CurrencyUnit_Title] FROM @Result ORDER BY [RowNum];
END
GO

-- How many lines sp_StorageProductCardex pages through (same filters).
CREATE OR ALTER PROCEDURE dbo.sp_StorageProductCardexRowCount
	@myUSID INT,
	@myUsers INT,
	@myProductId INT,
	@myStorageId INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT,
	@myListOfAttributeID NVARCHAR(100)
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowCountAll] INT NULL
	);
	INSERT INTO @Result ([RowCountAll])
	SELECT COUNT(*) FROM dbo.StorageProductCardexRows(@myUsers, @myProductId, @myStorageId, @myFromDate, @myToDate, @myFromtime, @myToTime,
		@myReferID, @myListOfAttributeID) x;
	SELECT [RowCountAll] FROM @Result;
END
GO

-- The lines of the live store transfers and other invoices of the refers in
-- @myStringReferIDSplite (comma list) the transfer detail report (FillStoreInOutDetailProducte)
-- filters: person, product, numbers, dates, stores (@myStorIDSplite) and units
-- (@myUnitProductIDSplite). A line appears once for the store it leaves (Storage_ID =
-- FactorDetail_StoreID) and, for a transfer (38), once more for Factor_FinalStoreID it enters;
-- numbered by date and number.
CREATE OR ALTER FUNCTION dbo.StoreInOutDetailRows(@myCustomertId INT, @myproductId INT, @myFromNumber DECIMAL(18,0), @myToNumber DECIMAL(18,0),
	@myFromDate DATE, @myToDate DATE, @myStorIDSplite NVARCHAR(30), @myUnitProductIDSplite NVARCHAR(30), @myStringReferIDSplite NVARCHAR(30))
RETURNS TABLE
AS
RETURN
	WITH lines AS (
		SELECT fd.FactorDetail_ID, fd.FactorDetail_ProductID, fd.FactorDetail_StoreID, fd.FactorDetail_Description, fd.FactorDetail_Count,
			ISNULL(fd.FactorDetail_ProductUnit, p.Product_UnitFirst_ID) AS UnitID, f.Factor_FactorNum, f.Factor_FactorDate, f.Factor_CustomerID,
			s.StoreID
		FROM dbo.FactorDetail fd
		INNER JOIN dbo.Factor f ON f.Factor_ID = fd.FactorDetail_FactorID
		LEFT JOIN dbo.Product p ON p.Product_ID = fd.FactorDetail_ProductID
		CROSS APPLY (SELECT fd.FactorDetail_StoreID AS StoreID UNION ALL SELECT fd.Factor_FinalStoreID WHERE f.Factor_ReferID = 38) s
		WHERE ISNULL(f.Factor_Recycle, 0) = 0
			AND (ISNULL(@myStringReferIDSplite, '') = '' OR ',' + REPLACE(@myStringReferIDSplite, ' ', '') + ',' LIKE '%,' + CAST(f.Factor_ReferID AS NVARCHAR(10)) + ',%')
			AND (@myCustomertId IS NULL OR f.Factor_CustomerID = @myCustomertId)
			AND (@myproductId IS NULL OR fd.FactorDetail_ProductID = @myproductId)
			AND (@myFromNumber IS NULL OR f.Factor_FactorNum >= @myFromNumber)
			AND (@myToNumber IS NULL OR f.Factor_FactorNum <= @myToNumber)
			AND (@myFromDate IS NULL OR CAST(f.Factor_FactorDate AS DATE) >= @myFromDate)
			AND (@myToDate IS NULL OR CAST(f.Factor_FactorDate AS DATE) <= @myToDate)
	)
	SELECT l.*, ROW_NUMBER() OVER (ORDER BY l.Factor_FactorDate, l.Factor_FactorNum, l.FactorDetail_ID, CASE WHEN l.StoreID = l.FactorDetail_StoreID THEN 0 ELSE 1 END) AS RowNum
	FROM lines l
	WHERE (ISNULL(@myStorIDSplite, '') = '' OR ',' + REPLACE(@myStorIDSplite, ' ', '') + ',' LIKE '%,' + CAST(l.StoreID AS NVARCHAR(10)) + ',%')
		AND (ISNULL(@myUnitProductIDSplite, '') = '' OR ',' + REPLACE(@myUnitProductIDSplite, ' ', '') + ',' LIKE '%,' + CAST(l.UnitID AS NVARCHAR(10)) + ',%');
GO

-- One page of the lines of dbo.StoreInOutDetailRows with unit, store, product and person.
CREATE OR ALTER PROCEDURE dbo.sp_StoreInOutDetailProduct
	@myUSID INT,
	@myCustomertId INT,
	@myproductId INT,
	@myFromNumber DECIMAL(18,0),
	@myToNumber DECIMAL(18,0),
	@myFromDate DATE,
	@myToDate DATE,
	@myStorIDSplite NVARCHAR(30),
	@myUnitProductIDSplite NVARCHAR(30),
	@myStringReferIDSplite NVARCHAR(30),
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Unit_Unit] NVARCHAR(MAX) NULL,
		[Storage_Name] NVARCHAR(MAX) NULL,
		[FactorDetail_ProductID] INT NULL,
		[Product_Name] NVARCHAR(MAX) NULL,
		[Product_Code] INT NULL,
		[Factor_FactorNum] MONEY NULL,
		[Factor_FactorDate] DATETIME NULL,
		[Storage_ID] INT NULL,
		[FactorDetail_StoreID] INT NULL,
		[FactorDetail_Description] NVARCHAR(MAX) NULL,
		[NameFamily] NVARCHAR(MAX) NULL,
		[FactorDetail_Count] MONEY NULL
	);
	INSERT INTO @Result ([Unit_Unit], [Storage_Name], [FactorDetail_ProductID], [Product_Name], [Product_Code], [Factor_FactorNum], [Factor_FactorDate], [Storage_ID], [FactorDetail_StoreID], [FactorDetail_Description], [NameFamily], [FactorDetail_Count])
	SELECT u.Unit_Unit, st.Storage_Name, x.FactorDetail_ProductID, p.Product_Name, CAST(p.Product_Code AS INT), x.Factor_FactorNum, x.Factor_FactorDate,
		x.StoreID, x.FactorDetail_StoreID, x.FactorDetail_Description, c.Customer_Name + ' ' + c.Customer_family, x.FactorDetail_Count
	FROM dbo.StoreInOutDetailRows(@myCustomertId, @myproductId, @myFromNumber, @myToNumber, @myFromDate, @myToDate, @myStorIDSplite,
		@myUnitProductIDSplite, @myStringReferIDSplite) x
	LEFT JOIN dbo.Product p ON p.Product_ID = x.FactorDetail_ProductID
	LEFT JOIN dbo.Unit u ON u.Unit_ID = x.UnitID
	LEFT JOIN dbo.Storage st ON st.Storage_ID = x.StoreID
	LEFT JOIN dbo.Customer c ON c.Customer_ID = x.Factor_CustomerID
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR x.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [Unit_Unit], [Storage_Name], [FactorDetail_ProductID], [Product_Name], [Product_Code], [Factor_FactorNum], [Factor_FactorDate], [Storage_ID], [FactorDetail_StoreID], [FactorDetail_Description], [NameFamily], [FactorDetail_Count] FROM @Result ORDER BY [Factor_FactorDate], [Factor_FactorNum];
END
GO

-- How many rows sp_StoreInOutDetailProduct pages through (same filters).
CREATE OR ALTER PROCEDURE dbo.sp_StoreInOutDetailProductRowCount
	@myUSID INT,
	@myCustomertId INT,
	@myproductId INT,
	@myFromNumber DECIMAL(18,0),
	@myToNumber DECIMAL(18,0),
	@myFromDate DATE,
	@myToDate DATE,
	@myStorIDSplite NVARCHAR(30),
	@myUnitProductIDSplite NVARCHAR(30),
	@myStringReferIDSplite NVARCHAR(30)
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[AllRowCount] INT NULL
	);
	INSERT INTO @Result ([AllRowCount])
	SELECT COUNT(*) FROM dbo.StoreInOutDetailRows(@myCustomertId, @myproductId, @myFromNumber, @myToNumber, @myFromDate, @myToDate,
		@myStorIDSplite, @myUnitProductIDSplite, @myStringReferIDSplite) x;
	SELECT [AllRowCount] FROM @Result;
END
GO

-- The invoices of the refers in @myStringReferIDSplite (comma list; the transfers, 38) the
-- transfer list (FillStoreInOutProducte) filters: person, user, numbers, dates, times, and the
-- deleted ones too with @myRecycle; with the count of their lines, numbered newest first.
CREATE OR ALTER FUNCTION dbo.StoreInOutRows(@myCustomertId INT, @myUsers INT, @myFromNumber DECIMAL(18,0), @myToNumber DECIMAL(18,0), @myFromDate DATE,
	@myToDate DATE, @myFromTime TIME, @myToTime TIME, @myRecycle BIT, @myStringReferIDSplite NVARCHAR(30))
RETURNS TABLE
AS
RETURN
	SELECT f.Factor_ID, f.Factor_FactorDate, f.Factor_FactorNum, f.Factor_ReferID, f.Factor_Description, f.Factor_DateSet, f.Factor_CustomerID,
		f.Factor_Recycle, (SELECT SUM(fd.FactorDetail_Count) FROM dbo.FactorDetail fd WHERE fd.FactorDetail_FactorID = f.Factor_ID) AS countF,
		ROW_NUMBER() OVER (ORDER BY f.Factor_FactorDate DESC, f.Factor_FactorNum DESC, f.Factor_ID DESC) AS RowNum
	FROM dbo.Factor f
	WHERE (ISNULL(@myRecycle, 0) = 1 OR ISNULL(f.Factor_Recycle, 0) = 0)
		AND (ISNULL(@myStringReferIDSplite, '') = '' OR ',' + REPLACE(@myStringReferIDSplite, ' ', '') + ',' LIKE '%,' + CAST(f.Factor_ReferID AS NVARCHAR(10)) + ',%')
		AND (@myCustomertId IS NULL OR f.Factor_CustomerID = @myCustomertId)
		AND (@myUsers IS NULL OR f.Factor_USID = @myUsers)
		AND (@myFromNumber IS NULL OR f.Factor_FactorNum >= @myFromNumber)
		AND (@myToNumber IS NULL OR f.Factor_FactorNum <= @myToNumber)
		AND (@myFromDate IS NULL OR CAST(f.Factor_FactorDate AS DATE) >= @myFromDate)
		AND (@myToDate IS NULL OR CAST(f.Factor_FactorDate AS DATE) <= @myToDate)
		AND (@myFromTime IS NULL OR CAST(f.Factor_DateSet AS TIME) >= @myFromTime)
		AND (@myToTime IS NULL OR CAST(f.Factor_DateSet AS TIME) <= @myToTime);
GO

-- One page of the invoices of dbo.StoreInOutRows with the person.
CREATE OR ALTER PROCEDURE dbo.sp_StoreInOutProduct
	@myUSID INT,
	@myCustomertId INT,
	@myUsers INT,
	@myFromNumber DECIMAL(18,0),
	@myToNumber DECIMAL(18,0),
	@myFromDate DATE,
	@myToDate DATE,
	@myFromTime TIME,
	@myToTime TIME,
	@myRecycle BIT,
	@myStringReferIDSplite NVARCHAR(30),
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowNum] BIGINT NULL,
		[Factor_FactorDate] DATETIME NULL,
		[Factor_FactorNum] MONEY NULL,
		[Factor_ID] INT NOT NULL,
		[Factor_ReferID] INT NULL,
		[Factor_Description] NVARCHAR(MAX) NULL,
		[Factor_DateSet] DATETIME NULL,
		[NameFamily] NVARCHAR(MAX) NULL,
		[countF] MONEY NULL,
		[Factor_Recycle] BIT NULL
	);
	INSERT INTO @Result ([RowNum], [Factor_FactorDate], [Factor_FactorNum], [Factor_ID], [Factor_ReferID], [Factor_Description], [Factor_DateSet], [NameFamily], [countF], [Factor_Recycle])
	SELECT x.RowNum, x.Factor_FactorDate, x.Factor_FactorNum, x.Factor_ID, x.Factor_ReferID, x.Factor_Description, x.Factor_DateSet,
		c.Customer_Name + ' ' + c.Customer_family, x.countF, x.Factor_Recycle
	FROM dbo.StoreInOutRows(@myCustomertId, @myUsers, @myFromNumber, @myToNumber, @myFromDate, @myToDate, @myFromTime, @myToTime, @myRecycle,
		@myStringReferIDSplite) x
	LEFT JOIN dbo.Customer c ON c.Customer_ID = x.Factor_CustomerID
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR x.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [RowNum], [Factor_FactorDate], [Factor_FactorNum], [Factor_ID], [Factor_ReferID], [Factor_Description], [Factor_DateSet], [NameFamily], [countF], [Factor_Recycle] FROM @Result ORDER BY [RowNum];
END
GO

-- How many invoices sp_StoreInOutProduct pages through (same filters).
CREATE OR ALTER PROCEDURE dbo.sp_StoreInOutProductRowCount
	@myUSID INT,
	@myCustomertId INT,
	@myUsers INT,
	@myFromNumber DECIMAL(18,0),
	@myToNumber DECIMAL(18,0),
	@myFromDate DATE,
	@myToDate DATE,
	@myFromTime TIME,
	@myToTime TIME,
	@myRecycle BIT,
	@myStringReferIDSplite NVARCHAR(30)
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[AllRowCount] INT NULL
	);
	INSERT INTO @Result ([AllRowCount])
	SELECT COUNT(*) FROM dbo.StoreInOutRows(@myCustomertId, @myUsers, @myFromNumber, @myToNumber, @myFromDate, @myToDate, @myFromTime, @myToTime,
		@myRecycle, @myStringReferIDSplite) x;
	SELECT [AllRowCount] FROM @Result;
END
GO

-- The storage slips (Havale) of the refers in @myStringReferIDSplite (comma list) the slip list
-- (FillStoreInOutProducteHavale) filters: person, user, slip numbers, dates, times, and the
-- deleted ones too with @myRecycle; with the count of their lines, numbered newest first.
CREATE OR ALTER FUNCTION dbo.StoreInOutHavaleRows(@myCustomertId INT, @myUsers INT, @myFromNumber DECIMAL(18,0), @myToNumber DECIMAL(18,0),
	@myFromDate DATE, @myToDate DATE, @myFromTime TIME, @myToTime TIME, @myRecycle BIT, @myStringReferIDSplite NVARCHAR(30))
RETURNS TABLE
AS
RETURN
	SELECT h.Havale_ID, h.Havale_DateSet, h.Havale_Description, h.Havale_FishID, h.Havale_Date, h.Havale_ReferID,
		(SELECT SUM(hd.HavaleDetail_Count) FROM dbo.HavaleDetail hd WHERE hd.HavaleDetail_HavaleID = h.Havale_ID) AS countF,
		ROW_NUMBER() OVER (ORDER BY h.Havale_Date DESC, h.Havale_FishID DESC, h.Havale_ID DESC) AS RowNum
	FROM dbo.Havale h
	WHERE (ISNULL(@myRecycle, 0) = 1 OR ISNULL(h.Havale_Recycle, 0) = 0)
		AND (ISNULL(@myStringReferIDSplite, '') = '' OR ',' + REPLACE(@myStringReferIDSplite, ' ', '') + ',' LIKE '%,' + CAST(h.Havale_ReferID AS NVARCHAR(10)) + ',%')
		AND (@myCustomertId IS NULL OR h.Havale_CustomerID = @myCustomertId)
		AND (@myUsers IS NULL OR h.Havale_USID = @myUsers)
		AND (@myFromNumber IS NULL OR h.Havale_FishID >= @myFromNumber)
		AND (@myToNumber IS NULL OR h.Havale_FishID <= @myToNumber)
		AND (@myFromDate IS NULL OR CAST(h.Havale_Date AS DATE) >= @myFromDate)
		AND (@myToDate IS NULL OR CAST(h.Havale_Date AS DATE) <= @myToDate)
		AND (@myFromTime IS NULL OR CAST(h.Havale_DateSet AS TIME) >= @myFromTime)
		AND (@myToTime IS NULL OR CAST(h.Havale_DateSet AS TIME) <= @myToTime);
GO

-- One page of the storage slips of dbo.StoreInOutHavaleRows.
CREATE OR ALTER PROCEDURE dbo.sp_StoreInOutProductHavale
	@myUSID INT,
	@myCustomertId INT,
	@myUsers INT,
	@myFromNumber DECIMAL(18,0),
	@myToNumber DECIMAL(18,0),
	@myFromDate DATE,
	@myToDate DATE,
	@myFromTime TIME,
	@myToTime TIME,
	@myRecycle BIT,
	@myStringReferIDSplite NVARCHAR(30),
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Havale_DateSet] DATETIME NULL,
		[Havale_Description] NVARCHAR(MAX) NULL,
		[countF] MONEY NULL,
		[Havale_FishID] MONEY NULL,
		[Havale_Date] DATETIME NULL,
		[Havale_ReferID] INT NULL,
		[Havale_ID] INT NULL,
		[RowNum] BIGINT NULL
	);
	INSERT INTO @Result ([Havale_DateSet], [Havale_Description], [countF], [Havale_FishID], [Havale_Date], [Havale_ReferID], [Havale_ID], [RowNum])
	SELECT x.Havale_DateSet, x.Havale_Description, x.countF, x.Havale_FishID, x.Havale_Date, x.Havale_ReferID, x.Havale_ID, x.RowNum
	FROM dbo.StoreInOutHavaleRows(@myCustomertId, @myUsers, @myFromNumber, @myToNumber, @myFromDate, @myToDate, @myFromTime, @myToTime,
		@myRecycle, @myStringReferIDSplite) x
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR x.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [Havale_DateSet], [Havale_Description], [countF], [Havale_FishID], [Havale_Date], [Havale_ReferID], [Havale_ID], [RowNum] FROM @Result ORDER BY [RowNum];
END
GO

-- How many storage slips sp_StoreInOutProductHavale pages through (same filters).
CREATE OR ALTER PROCEDURE dbo.sp_StoreInOutProductHavaleRowCount
	@myUSID INT,
	@myCustomertId INT,
	@myUsers INT,
	@myFromNumber DECIMAL(18,0),
	@myToNumber DECIMAL(18,0),
	@myFromDate DATE,
	@myToDate DATE,
	@myFromTime TIME,
	@myToTime TIME,
	@myRecycle BIT,
	@myStringReferIDSplite NVARCHAR(30)
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[AllRowCount] INT NULL
	);
	INSERT INTO @Result ([AllRowCount])
	SELECT COUNT(*) FROM dbo.StoreInOutHavaleRows(@myCustomertId, @myUsers, @myFromNumber, @myToNumber, @myFromDate, @myToDate, @myFromTime,
		@myToTime, @myRecycle, @myStringReferIDSplite) x;
	SELECT [AllRowCount] FROM @Result;
END
GO

-- What each store (or @myStorID) holds up to a date (FillStoreRemain): the count of its stock
-- (dbo.StockMoves) and its value at each product's weighted average buy fee
-- (dbo.ProductRemainAvgFee).
CREATE OR ALTER PROCEDURE dbo.sp_StoreRemainProductAmount
	@myStorID INT,
	@myToDate DATE
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[StoreID] INT NOT NULL,
		[TotalAmount] MONEY NULL,
		[TotalCount] MONEY NULL,
		[storage_name] NVARCHAR(MAX) NULL
	);
	WITH st AS (
		SELECT m.StoreID, m.FactorDetail_ProductID, SUM(m.Qty) AS Qty
		FROM dbo.StockMoves() m
		WHERE m.StoreID IS NOT NULL AND (@myStorID IS NULL OR m.StoreID = @myStorID)
			AND (@myToDate IS NULL OR CAST(m.Factor_FactorDate AS DATE) <= @myToDate)
		GROUP BY m.StoreID, m.FactorDetail_ProductID
	)
	INSERT INTO @Result ([StoreID], [TotalAmount], [TotalCount], [storage_name])
	SELECT st.StoreID, SUM(st.Qty * ISNULL(a.AvgFee, 0)), SUM(st.Qty), s.Storage_Name
	FROM st
	LEFT JOIN dbo.ProductRemainAvgFee(@myToDate, NULL) a ON a.FactorDetail_ProductID = st.FactorDetail_ProductID
	LEFT JOIN dbo.Storage s ON s.Storage_ID = st.StoreID
	GROUP BY st.StoreID, s.Storage_Name;
	SELECT [StoreID], [TotalAmount], [TotalCount], [storage_name] FROM @Result ORDER BY [StoreID];
END
GO

-- The trial balance of the accounts under @myCoding (the top accounts when it is null) up to a
-- date and document number (GetAllDocumentTaraz): each account's own lines and the lines of its
-- sub-accounts (codes that start with it), debtor and creditor in base currency, and the number of
-- documents of each.
CREATE OR ALTER PROCEDURE dbo.sp_TarazDocumntSummery
	@myCoding BIGINT,
	@myToDate DATETIME,
	@myToNumber DECIMAL(18,0)
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Coding_Coding] BIGINT NULL,
		[Coding_Title] NVARCHAR(MAX) NULL,
		[OwnCreditorAmount] MONEY NULL,
		[OwnDebtorAmount] MONEY NULL,
		[OwnDocCount] INT NULL,
		[ChildCreditorAmount] MONEY NULL,
		[ChildDebtorAmount] MONEY NULL,
		[ChildDocCount] INT NULL
	);
	WITH lines AS (
		SELECT dd.AccountingDocDetail_Coding, dd.AccountingDocDetail_AccDocumentID,
			ISNULL(dd.AccountingDocDetail_DebtorAmount, 0) * CASE WHEN dd.AccountingDocDetail_CurrencyID > 1 THEN ISNULL(dd.AccountingDocDetail_CurrencyPrice, 1) ELSE 1 END AS Debtor,
			ISNULL(dd.AccountingDocDetail_CreditorAmount, 0) * CASE WHEN dd.AccountingDocDetail_CurrencyID > 1 THEN ISNULL(dd.AccountingDocDetail_CurrencyPrice, 1) ELSE 1 END AS Creditor
		FROM dbo.AccountingDocDetail dd
		INNER JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = dd.AccountingDocDetail_AccDocumentID
		WHERE ISNULL(d.AccountingDocument_Recycle, 0) = 0
			AND (@myToDate IS NULL OR d.AccountingDocument_DateDoc <= @myToDate)
			AND (@myToNumber IS NULL OR d.AccountingDocument_Number <= @myToNumber)
	)
	INSERT INTO @Result ([Coding_Coding], [Coding_Title], [OwnCreditorAmount], [OwnDebtorAmount], [OwnDocCount], [ChildCreditorAmount], [ChildDebtorAmount], [ChildDocCount])
	SELECT c.Coding_Coding, c.Coding_Title, o.Creditor, o.Debtor, o.Docs, ch.Creditor, ch.Debtor, ch.Docs
	FROM dbo.Coding c
	OUTER APPLY (SELECT SUM(l.Creditor) AS Creditor, SUM(l.Debtor) AS Debtor, COUNT(DISTINCT l.AccountingDocDetail_AccDocumentID) AS Docs
		FROM lines l WHERE l.AccountingDocDetail_Coding = c.Coding_Coding) o
	OUTER APPLY (SELECT SUM(l.Creditor) AS Creditor, SUM(l.Debtor) AS Debtor, COUNT(DISTINCT l.AccountingDocDetail_AccDocumentID) AS Docs
		FROM lines l WHERE l.AccountingDocDetail_Coding <> c.Coding_Coding
			AND CAST(l.AccountingDocDetail_Coding AS VARCHAR(20)) LIKE CAST(c.Coding_Coding AS VARCHAR(20)) + '%') ch
	WHERE ISNULL(c.Coding_Recycle, 0) = 0
		AND ((@myCoding IS NULL AND ISNULL(c.Coding_Parent, 0) = 0) OR c.Coding_Parent = @myCoding);
	SELECT [Coding_Coding], [Coding_Title], [OwnCreditorAmount], [OwnDebtorAmount], [OwnDocCount], [ChildCreditorAmount], [ChildDebtorAmount], [ChildDocCount] FROM @Result ORDER BY [Coding_Coding];
END
GO

-- Repair after the old-version cheque and receipt import (TarmimBankOperationDetail): a bank
-- operation line with no accounting line links to the line of its operation's accounting
-- document on the same person with the same amount.
CREATE OR ALTER PROCEDURE dbo.sp_TarmimBakOperationDetail
AS
BEGIN
	SET NOCOUNT ON;
	UPDATE dbo.BankOperationDetail SET BankOperationDetail_AccountDocDetail_ID = (SELECT TOP 1 dd.AccountingDocDetail_ID
		FROM dbo.AccountingDocDetail dd
		INNER JOIN dbo.BankOperation b ON b.BankOperation_AccDocumentID = dd.AccountingDocDetail_AccDocumentID
		WHERE b.BankOperation_ID = BankOperationDetail.BankOperationDetail_BankOperationID
			AND (BankOperationDetail.BankOperationDetail_CustomerID IS NULL OR dd.AccountingDocDetail_Customer_ID = BankOperationDetail.BankOperationDetail_CustomerID)
			AND BankOperationDetail.BankOperationDetail_Amount IN (dd.AccountingDocDetail_DebtorAmount, dd.AccountingDocDetail_CreditorAmount)
		ORDER BY dd.AccountingDocDetail_Row, dd.AccountingDocDetail_ID)
	WHERE BankOperationDetail_AccountDocDetail_ID IS NULL
		AND EXISTS (SELECT 1 FROM dbo.BankOperation b WHERE b.BankOperation_ID = BankOperationDetail.BankOperationDetail_BankOperationID
			AND b.BankOperation_AccDocumentID IS NOT NULL);
	RETURN @@ROWCOUNT;
END
GO

-- Repair of the reminders (Tarmim_FillingCustomerID_InReminder): a reminder that names a person
-- (ReminderHeader_Customer, the person's name and family as the reminder screen saves it) but
-- holds no person id gets the id of the one live person of that name.
CREATE OR ALTER PROCEDURE dbo.sp_TarmimCustomerID_InReminder
AS
BEGIN
	SET NOCOUNT ON;
	UPDATE dbo.ReminderHeader SET ReminderHeader_CustomerID = (SELECT MIN(c.Customer_ID) FROM dbo.Customer c
		WHERE ISNULL(c.Customer_Recycle, 0) = 0 AND c.Customer_Name + ' ' + c.Customer_family = ReminderHeader.ReminderHeader_Customer)
	WHERE ISNULL(ReminderHeader_CustomerID, 0) = 0 AND ISNULL(ReminderHeader_Customer, '') <> ''
		AND (SELECT COUNT(*) FROM dbo.Customer c WHERE ISNULL(c.Customer_Recycle, 0) = 0
			AND c.Customer_Name + ' ' + c.Customer_family = ReminderHeader.ReminderHeader_Customer) = 1;
	RETURN @@ROWCOUNT;
END
GO

-- Repair of the people's primary float coding groups (PrimeryFloatCodingDetail): rows of people
-- who are deleted or gone are removed, and a live person whose account lies under a parent
-- account gets the row of that parent group when it lacks it.
CREATE OR ALTER PROCEDURE dbo.sp_TarmimPrimaryFloatCode
AS
BEGIN
	SET NOCOUNT ON;
	DELETE FROM dbo.PrimeryFloatCodingDetail
	WHERE NOT EXISTS (SELECT 1 FROM dbo.Customer c WHERE c.Customer_ID = PrimeryFloatCodingDetail.PrimeryFloatCodingDetail_Customer_ID
		AND ISNULL(c.Customer_Recycle, 0) = 0);
	INSERT INTO dbo.PrimeryFloatCodingDetail (PrimeryFloatCodingDetail_ParentCoding, DateSet, PrimeryFloatCodingDetail_Customer_ID)
	SELECT DISTINCT cd.Coding_Parent, GETDATE(), c.Customer_ID
	FROM dbo.Customer c
	INNER JOIN dbo.Coding cd ON cd.Coding_Coding = c.Customer_Coding AND ISNULL(cd.Coding_Recycle, 0) = 0
	WHERE ISNULL(c.Customer_Recycle, 0) = 0 AND ISNULL(cd.Coding_Parent, 0) > 0
		AND NOT EXISTS (SELECT 1 FROM dbo.PrimeryFloatCodingDetail p
			WHERE p.PrimeryFloatCodingDetail_Customer_ID = c.Customer_ID AND p.PrimeryFloatCodingDetail_ParentCoding = cd.Coding_Parent);
	RETURN @@ROWCOUNT;
END
GO

-- The value of all stock up to a date at each product's weighted average buy fee
-- (dbo.ProductRemainAvgFee), as AvgProductTotalAmount reads it.
CREATE OR ALTER PROCEDURE dbo.sp_TotalProductRemainAmountAVG
	@myToDate DATE
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[TotalAmount] FLOAT NULL
	);
	INSERT INTO @Result ([TotalAmount])
	SELECT CAST(SUM(a.Remain * ISNULL(a.AvgFee, 0)) AS FLOAT) FROM dbo.ProductRemainAvgFee(@myToDate, NULL) a;
	SELECT [TotalAmount] FROM @Result;
END
GO

-- The same value of stock counting only the invoices whose accounting document has
-- @MyDocumentType.
CREATE OR ALTER PROCEDURE dbo.sp_TotalProductRemainAmountAVG_withDocumentType
	@myToDate DATE,
	@MyDocumentType INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[TotalAmount] FLOAT NULL
	);
	INSERT INTO @Result ([TotalAmount])
	SELECT CAST(SUM(a.Remain * ISNULL(a.AvgFee, 0)) AS FLOAT) FROM dbo.ProductRemainAvgFee(@myToDate, @MyDocumentType) a;
	SELECT [TotalAmount] FROM @Result;
END
GO

-- Sales and returns a person (GetReportFActorSaleReturn) for a person code, product code,
-- visitor and dates: the live sale invoices' (refer 2) line amounts and discounts, their service
-- revenue (the lines of their accounting documents on the service revenue account, CodeConfig 34,
-- as the profit and loss report takes it), the returns from sale (refer 32) and the net sale.
CREATE OR ALTER PROCEDURE dbo.sp_TotalSaleBuy
	@myCustomerCode VARCHAR(18),
	@myProductCode VARCHAR(18),
	@myVisitorId INT,
	@myFromDate DATETIME,
	@myToDate DATETIME
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowNum] BIGINT NULL,
		[Customer_CustomerCode] BIGINT NULL,
		[Customer_Name] NVARCHAR(MAX) NULL,
		[Customer_family] NVARCHAR(MAX) NULL,
		[totalSale_Product] MONEY NULL,
		[totalSale_discount] MONEY NULL,
		[totalSale_khadamat] MONEY NULL,
		[totalReturnSale] MONEY NULL,
		[NetSale] MONEY NULL
	);
	WITH inv AS (
		SELECT f.Factor_ID, f.Factor_ReferID, f.Factor_CustomerID, f.Factor_AccountDocID,
			(SELECT SUM(ISNULL(fd.FactorDetail_TotalAmount, 0) * CASE WHEN fd.FactorDetail_CurrencyID > 1 THEN ISNULL(fd.FactorDetail_CurrencyPrice, 1) ELSE 1 END)
				FROM dbo.FactorDetail fd LEFT JOIN dbo.Product p ON p.Product_ID = fd.FactorDetail_ProductID
				WHERE fd.FactorDetail_FactorID = f.Factor_ID AND (ISNULL(@myProductCode, '') = '' OR CAST(p.Product_Code AS VARCHAR(18)) = @myProductCode)) AS Amount,
			(SELECT SUM((ISNULL(fd.FactorDetail_DiscountAmount1, 0) + ISNULL(fd.FactorDetail_DiscountAmount12, 0)) * CASE WHEN fd.FactorDetail_CurrencyID > 1 THEN ISNULL(fd.FactorDetail_CurrencyPrice, 1) ELSE 1 END)
				FROM dbo.FactorDetail fd LEFT JOIN dbo.Product p ON p.Product_ID = fd.FactorDetail_ProductID
				WHERE fd.FactorDetail_FactorID = f.Factor_ID AND (ISNULL(@myProductCode, '') = '' OR CAST(p.Product_Code AS VARCHAR(18)) = @myProductCode)) AS Discount,
			(SELECT SUM(ISNULL(dd.AccountingDocDetail_CreditorAmount, 0) - ISNULL(dd.AccountingDocDetail_DebtorAmount, 0))
				FROM dbo.AccountingDocDetail dd INNER JOIN dbo.CodeConfig cc ON cc.CodeConfig_Coding = dd.AccountingDocDetail_Coding AND cc.CodeConfig_ID = 34
				WHERE dd.AccountingDocDetail_AccDocumentID = f.Factor_AccountDocID) AS Khadamat
		FROM dbo.Factor f
		LEFT JOIN dbo.Customer c ON c.Customer_ID = f.Factor_CustomerID
		WHERE ISNULL(f.Factor_Recycle, 0) = 0 AND f.Factor_ReferID IN (2, 32)
			AND (ISNULL(@myCustomerCode, '') = '' OR CAST(c.Customer_CustomerCode AS VARCHAR(18)) = @myCustomerCode)
			AND (@myVisitorId IS NULL OR f.Factor_VisitorID = @myVisitorId)
			AND (@myFromDate IS NULL OR f.Factor_FactorDate >= @myFromDate)
			AND (@myToDate IS NULL OR f.Factor_FactorDate <= @myToDate)
	), per AS (
		SELECT i.Factor_CustomerID,
			SUM(CASE WHEN i.Factor_ReferID = 2 THEN ISNULL(i.Amount, 0) ELSE 0 END) AS SaleProduct,
			SUM(CASE WHEN i.Factor_ReferID = 2 THEN ISNULL(i.Discount, 0) ELSE 0 END) AS SaleDiscount,
			SUM(CASE WHEN i.Factor_ReferID = 2 THEN ISNULL(i.Khadamat, 0) ELSE 0 END) AS SaleKhadamat,
			SUM(CASE WHEN i.Factor_ReferID = 32 THEN ISNULL(i.Amount, 0) ELSE 0 END) AS ReturnSale
		FROM inv i
		WHERE ISNULL(@myProductCode, '') = '' OR i.Amount IS NOT NULL
		GROUP BY i.Factor_CustomerID
	)
	INSERT INTO @Result ([RowNum], [Customer_CustomerCode], [Customer_Name], [Customer_family], [totalSale_Product], [totalSale_discount], [totalSale_khadamat], [totalReturnSale], [NetSale])
	SELECT ROW_NUMBER() OVER (ORDER BY c.Customer_CustomerCode, x.Factor_CustomerID), c.Customer_CustomerCode, c.Customer_Name, c.Customer_family,
		x.SaleProduct, x.SaleDiscount, x.SaleKhadamat, x.ReturnSale, x.SaleProduct + x.SaleKhadamat - x.ReturnSale
	FROM per x
	LEFT JOIN dbo.Customer c ON c.Customer_ID = x.Factor_CustomerID;
	SELECT [RowNum], [Customer_CustomerCode], [Customer_Name], [Customer_family], [totalSale_Product], [totalSale_discount], [totalSale_khadamat], [totalReturnSale], [NetSale] FROM @Result ORDER BY [RowNum];
END
GO

-- After an invoice (@myIsFactor 1) or a production document (0) is saved, edited or deleted, the
-- products on it get their last buy fee (the fee of their latest live buy line, refer 1), their
-- weighted average buy fee and their stock price (dbo.ProductRemainAvgFee) up to @myToDate again;
-- the products are returned.
CREATE OR ALTER PROCEDURE dbo.sp_UpdateProductLastFee
	@myToDate DATE,
	@myBill_ID INT,
	@myIsFactor BIT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[ProductID] INT NULL
	);
	INSERT INTO @Result ([ProductID])
	SELECT fd.FactorDetail_ProductID FROM dbo.FactorDetail fd
	WHERE @myIsFactor = 1 AND fd.FactorDetail_FactorID = @myBill_ID AND fd.FactorDetail_ProductID IS NOT NULL
	UNION
	SELECT pd.ProduceDocDetail_ProductOrCustomerID FROM dbo.ProduceDocDetail pd
	WHERE ISNULL(@myIsFactor, 0) = 0 AND pd.ProduceDocDetail_DocHeaderId = @myBill_ID AND pd.ProduceDocDetail_TypeContent IN (1, 3);
	UPDATE dbo.Product SET
		Product_LastFeeBuy = ISNULL((SELECT TOP 1 m.FactorDetail_FeeAmount FROM dbo.StockMoves() m
			WHERE m.FactorDetail_ProductID = Product.Product_ID AND m.Factor_ReferID = 1 AND (@myToDate IS NULL OR CAST(m.Factor_FactorDate AS DATE) <= @myToDate)
			ORDER BY m.Factor_FactorDate DESC, m.FactorDetail_ID DESC), Product_LastFeeBuy),
		Product_AvgFeeBuy = ISNULL((SELECT a.AvgFee FROM dbo.ProductRemainAvgFee(@myToDate, NULL) a WHERE a.FactorDetail_ProductID = Product.Product_ID), Product_AvgFeeBuy),
		Product_StockPrice = (SELECT a.AvgFee FROM dbo.ProductRemainAvgFee(@myToDate, NULL) a WHERE a.FactorDetail_ProductID = Product.Product_ID)
	WHERE Product_ID IN (SELECT r.ProductID FROM @Result r);
	SELECT [ProductID] FROM @Result;
END
GO

-- The same refresh of the last buy fee, average buy fee and stock price for every live product
-- (automatic repair); the products are returned.
CREATE OR ALTER PROCEDURE dbo.sp_UpdateProductLastFeeAllProduct
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[ProductID] INT NULL
	);
	INSERT INTO @Result ([ProductID])
	SELECT p.Product_ID FROM dbo.Product p WHERE ISNULL(p.Product_Recycle, 0) = 0;
	UPDATE dbo.Product SET
		Product_LastFeeBuy = ISNULL((SELECT TOP 1 m.FactorDetail_FeeAmount FROM dbo.StockMoves() m
			WHERE m.FactorDetail_ProductID = Product.Product_ID AND m.Factor_ReferID = 1
			ORDER BY m.Factor_FactorDate DESC, m.FactorDetail_ID DESC), Product_LastFeeBuy),
		Product_AvgFeeBuy = ISNULL((SELECT a.AvgFee FROM dbo.ProductRemainAvgFee(NULL, NULL) a WHERE a.FactorDetail_ProductID = Product.Product_ID), Product_AvgFeeBuy),
		Product_StockPrice = (SELECT a.AvgFee FROM dbo.ProductRemainAvgFee(NULL, NULL) a WHERE a.FactorDetail_ProductID = Product.Product_ID)
	WHERE Product_ID IN (SELECT r.ProductID FROM @Result r);
	SELECT [ProductID] FROM @Result;
END
GO

-- The live invoices with a visitor the visitor commission reports filter (user, person, visitor,
-- numbers, dates, times, refer), with the invoice's commission and the commission of its lines;
-- numbered by date and number. An invoice's commission is its own amount, or its lines' when it has none.
CREATE OR ALTER FUNCTION dbo.VisitorFactorRows(@myUSID INT, @myCustomerID INT, @myVisitorID INT, @myFromNumber DECIMAL(18,0), @myToNumber DECIMAL(18,0),
	@myFromDate DATE, @myToDate DATE, @myFromtime TIME, @myToTime TIME, @myReferID INT)
RETURNS TABLE
AS
RETURN
	SELECT f.Factor_ID, f.Factor_CustomerID, f.Factor_VisitorID, f.Factor_FactorDate, f.Factor_FactorNum, f.Factor_DateSet, f.Factor_TotalAmount,
		f.Factor_VisitorPercent, f.Factor_VisitorAmount, f.Factor_ReferID,
		(SELECT SUM(fd.Factor_VisitorAmount) FROM dbo.FactorDetail fd WHERE fd.FactorDetail_FactorID = f.Factor_ID) AS DetailVisitorAmount,
		ROW_NUMBER() OVER (ORDER BY f.Factor_FactorDate, f.Factor_FactorNum, f.Factor_ID) AS RowNum
	FROM dbo.Factor f
	WHERE ISNULL(f.Factor_Recycle, 0) = 0 AND ISNULL(f.Factor_VisitorID, 0) > 0
		AND (@myUSID IS NULL OR f.Factor_USID = @myUSID)
		AND (@myCustomerID IS NULL OR f.Factor_CustomerID = @myCustomerID)
		AND (@myVisitorID IS NULL OR f.Factor_VisitorID = @myVisitorID)
		AND (@myFromNumber IS NULL OR f.Factor_FactorNum >= @myFromNumber)
		AND (@myToNumber IS NULL OR f.Factor_FactorNum <= @myToNumber)
		AND (@myFromDate IS NULL OR CAST(f.Factor_FactorDate AS DATE) >= @myFromDate)
		AND (@myToDate IS NULL OR CAST(f.Factor_FactorDate AS DATE) <= @myToDate)
		AND (@myFromtime IS NULL OR CAST(f.Factor_DateSet AS TIME) >= @myFromtime)
		AND (@myToTime IS NULL OR CAST(f.Factor_DateSet AS TIME) <= @myToTime)
		AND (@myReferID IS NULL OR f.Factor_ReferID = @myReferID);
GO

-- The visitor commission a person (GetVisitorCustomerByCustomer): the invoices of
-- dbo.VisitorFactorRows summed a person, with their count.
CREATE OR ALTER PROCEDURE dbo.sp_VisitorPercentCustomerByCustomer
	@myUSID INT,
	@myCustomerID INT,
	@myVisitorID INT,
	@myFromNumber DECIMAL(18,0),
	@myToNumber DECIMAL(18,0),
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Factor_CustomerID] INT NULL,
		[FactorTotalAmount] MONEY NULL,
		[VisitorTotalAmount] MONEY NULL,
		[countCustomerFactor] INT NULL,
		[CustomerNameFamily] NVARCHAR(MAX) NULL
	);
	INSERT INTO @Result ([Factor_CustomerID], [FactorTotalAmount], [VisitorTotalAmount], [countCustomerFactor], [CustomerNameFamily])
	SELECT x.Factor_CustomerID, SUM(x.Factor_TotalAmount), SUM(COALESCE(NULLIF(x.Factor_VisitorAmount, 0), x.DetailVisitorAmount, 0)), COUNT(*),
		MAX(c.Customer_Name + ' ' + c.Customer_family)
	FROM dbo.VisitorFactorRows(@myUSID, @myCustomerID, @myVisitorID, @myFromNumber, @myToNumber, @myFromDate, @myToDate, @myFromtime, @myToTime,
		@myReferID) x
	LEFT JOIN dbo.Customer c ON c.Customer_ID = x.Factor_CustomerID
	GROUP BY x.Factor_CustomerID;
	SELECT [Factor_CustomerID], [FactorTotalAmount], [VisitorTotalAmount], [countCustomerFactor], [CustomerNameFamily] FROM @Result ORDER BY [CustomerNameFamily];
END
GO

-- One page of the invoices of dbo.VisitorFactorRows with person, visitor and refer.
CREATE OR ALTER PROCEDURE dbo.sp_VisitorPercentFactorByFactor
	@myUSID INT,
	@myCustomerID INT,
	@myVisitorID INT,
	@myFromNumber DECIMAL(18,0),
	@myToNumber DECIMAL(18,0),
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
		[CustomerNameFamily] NVARCHAR(MAX) NULL,
		[visitorNameFamily] NVARCHAR(MAX) NULL,
		[Factor_FactorDate] DATETIME NULL,
		[Factor_FactorNum] MONEY NULL,
		[Factor_ID] INT NOT NULL,
		[Factor_DateSet] DATETIME NULL,
		[Factor_TotalAmount] MONEY NULL,
		[Factor_VisitorPercent] FLOAT NULL,
		[Factor_VisitorAmount] MONEY NULL,
		[factorDetail_visitorAmount] MONEY NULL,
		[Refer_Name] NVARCHAR(MAX) NULL
	);
	INSERT INTO @Result ([RowNum], [CustomerNameFamily], [visitorNameFamily], [Factor_FactorDate], [Factor_FactorNum], [Factor_ID], [Factor_DateSet], [Factor_TotalAmount], [Factor_VisitorPercent], [Factor_VisitorAmount], [factorDetail_visitorAmount], [Refer_Name])
	SELECT x.RowNum, c.Customer_Name + ' ' + c.Customer_family, v.Visitor_Name + ' ' + v.Visitor_Family, x.Factor_FactorDate, x.Factor_FactorNum,
		x.Factor_ID, x.Factor_DateSet, x.Factor_TotalAmount, x.Factor_VisitorPercent, x.Factor_VisitorAmount, x.DetailVisitorAmount, r.Refer_Name
	FROM dbo.VisitorFactorRows(@myUSID, @myCustomerID, @myVisitorID, @myFromNumber, @myToNumber, @myFromDate, @myToDate, @myFromtime, @myToTime,
		@myReferID) x
	LEFT JOIN dbo.Customer c ON c.Customer_ID = x.Factor_CustomerID
	LEFT JOIN dbo.Visitor v ON v.Visitor_Id = x.Factor_VisitorID
	LEFT JOIN dbo.Refer r ON r.Refer_ID = x.Factor_ReferID
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR x.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [RowNum], [CustomerNameFamily], [visitorNameFamily], [Factor_FactorDate], [Factor_FactorNum], [Factor_ID], [Factor_DateSet], [Factor_TotalAmount], [Factor_VisitorPercent], [Factor_VisitorAmount], [factorDetail_visitorAmount], [Refer_Name] FROM @Result ORDER BY [RowNum];
END
GO

-- Count, sales and commission of the invoices sp_VisitorPercentFactorByFactor pages through.
CREATE OR ALTER PROCEDURE dbo.sp_VisitorPercentFactorByFactorRowCount
	@myUSID INT,
	@myCustomerID INT,
	@myVisitorID INT,
	@myFromNumber DECIMAL(18,0),
	@myToNumber DECIMAL(18,0),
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
		[TotalRowCount] INT NULL,
		[TotalSellAmount] MONEY NULL,
		[TotalVisitorAmount] MONEY NULL
	);
	INSERT INTO @Result ([TotalRowCount], [TotalSellAmount], [TotalVisitorAmount])
	SELECT COUNT(*), SUM(x.Factor_TotalAmount), SUM(COALESCE(NULLIF(x.Factor_VisitorAmount, 0), x.DetailVisitorAmount, 0))
	FROM dbo.VisitorFactorRows(@myUSID, @myCustomerID, @myVisitorID, @myFromNumber, @myToNumber, @myFromDate, @myToDate, @myFromtime, @myToTime,
		@myReferID) x;
	SELECT [TotalRowCount], [TotalSellAmount], [TotalVisitorAmount] FROM @Result;
END
GO

-- The live receipts (refer 3) and payments (4) of the receipt/payment journal
-- (ucAllReceivePayment): user, refer and dates, with the person and the total of their lines in
-- base currency, numbered by date.
CREATE OR ALTER PROCEDURE dbo.usp_AllJournalReceivePaymentHeader
	@MYUSID INT,
	@MYRefer INT,
	@myFromDate DATETIME,
	@myToDate DATETIME
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[radif] BIGINT NULL,
		[RecivePayment_ReferID] INT NULL,
		[RecivePayment_ID] INT NOT NULL,
		[RecivePayment_AccountDoc_ID] INT NULL,
		[RecivePayment_Date] DATETIME NULL,
		[RecivePayment_DateSet] DATETIME NULL,
		[Customer_CustomerCode] BIGINT NULL,
		[FullName] NVARCHAR(MAX) NULL,
		[description] VARCHAR(6) NULL,
		[RecivePayment_FishID] MONEY NULL,
		[amount] MONEY NULL
	);
	INSERT INTO @Result ([radif], [RecivePayment_ReferID], [RecivePayment_ID], [RecivePayment_AccountDoc_ID], [RecivePayment_Date], [RecivePayment_DateSet], [Customer_CustomerCode], [FullName], [description], [RecivePayment_FishID], [amount])
	SELECT ROW_NUMBER() OVER (ORDER BY rp.RecivePayment_Date, rp.RecivePayment_FishID, rp.RecivePayment_ID), rp.RecivePayment_ReferID, rp.RecivePayment_ID,
		rp.RecivePayment_AccountDoc_ID, rp.RecivePayment_Date, rp.RecivePayment_DateSet, c.Customer_CustomerCode, c.Customer_Name + ' ' + c.Customer_family,
		CASE WHEN rp.RecivePayment_ReferID = 3 THEN 'Recive' ELSE 'Pay' END, rp.RecivePayment_FishID,
		(SELECT SUM(ISNULL(rd.RecivePaymentDetail_Amount, 0) * CASE WHEN rd.RecivePaymentDetail_CurrencyID > 1 THEN ISNULL(rd.RecivePaymentDetail_CurrencyPrice, 1) ELSE 1 END)
			FROM dbo.RecivePaymentDetail rd WHERE rd.RecivePaymentDetail_RecivePaymentID = rp.RecivePayment_ID)
	FROM dbo.RecivePayment rp
	LEFT JOIN dbo.Customer c ON c.Customer_ID = rp.RecivePayment_CustomerID
	WHERE ISNULL(rp.RecivePayment_Recycle, 0) = 0 AND rp.RecivePayment_ReferID IN (3, 4)
		AND (@MYUSID IS NULL OR rp.RecivePayment_USID = @MYUSID)
		AND (@MYRefer IS NULL OR rp.RecivePayment_ReferID = @MYRefer)
		AND (@myFromDate IS NULL OR CAST(rp.RecivePayment_Date AS DATE) >= CAST(@myFromDate AS DATE))
		AND (@myToDate IS NULL OR CAST(rp.RecivePayment_Date AS DATE) <= CAST(@myToDate AS DATE));
	SELECT [radif], [RecivePayment_ReferID], [RecivePayment_ID], [RecivePayment_AccountDoc_ID], [RecivePayment_Date], [RecivePayment_DateSet], [Customer_CustomerCode], [FullName], [description], [RecivePayment_FishID], [amount] FROM @Result ORDER BY [radif];
END
GO

-- Every stock movement of the live storage slips (the warehouse side, Anbardari), as the slip
-- save and delete (SaveBaseHavale/DeleteBaseHavale) move StoreProductAnbardari: a load slip
-- (refer 34) brings its lines into their store, any other slip takes them out, and a relocation
-- (38) brings them into HavaleDetail_FinalStoreID as well. Qty is signed (+ in, - out).
CREATE OR ALTER FUNCTION dbo.HavaleStockMoves()
RETURNS TABLE
AS
RETURN
	SELECT hd.HavaleDetail_ID, h.Havale_ID, h.Havale_ReferID, h.Havale_FishID, h.Havale_Date, h.Havale_CustomerID, hd.HavaleDetail_ProductID,
		hd.HavaleDetail_StoreID AS StoreID,
		CASE WHEN h.Havale_ReferID = 34 THEN ISNULL(hd.HavaleDetail_Count, 0) ELSE -ISNULL(hd.HavaleDetail_Count, 0) END AS Qty
	FROM dbo.HavaleDetail hd
	INNER JOIN dbo.Havale h ON h.Havale_ID = hd.HavaleDetail_HavaleID
	WHERE ISNULL(h.Havale_Recycle, 0) = 0
	UNION ALL
	SELECT hd.HavaleDetail_ID, h.Havale_ID, h.Havale_ReferID, h.Havale_FishID, h.Havale_Date, h.Havale_CustomerID, hd.HavaleDetail_ProductID,
		hd.HavaleDetail_FinalStoreID, ISNULL(hd.HavaleDetail_Count, 0)
	FROM dbo.HavaleDetail hd
	INNER JOIN dbo.Havale h ON h.Havale_ID = hd.HavaleDetail_HavaleID
	WHERE ISNULL(h.Havale_Recycle, 0) = 0 AND h.Havale_ReferID = 38;
GO

-- The warehouse stock statistics of the live products (dbo.HavaleStockMoves) in a store or store
-- group, under a parent product code, up to a date: what came in, what went out and what remains.
CREATE OR ALTER PROCEDURE dbo.usp_Amarkala_Anbardari
	@myAnbarID INT,
	@myproductCodeParent BIGINT,
	@myStoreGroupID INT,
	@myToDate DATE
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Product_ID] INT NOT NULL,
		[Product_ShortName] NVARCHAR(MAX) NULL,
		[Product_PrimerySerial] NVARCHAR(MAX) NULL,
		[Product_Name] NVARCHAR(MAX) NULL,
		[Product_Code] BIGINT NULL,
		[Product_UnitFirst_ID] INT NULL,
		[Product_UnitSecond] INT NULL,
		[Product_UnitThird] INT NULL,
		[vorod] DECIMAL(18,2) NULL,
		[remain] MONEY NULL,
		[khoroj] DECIMAL(18,2) NULL
	);
	WITH st AS (
		SELECT m.HavaleDetail_ProductID, SUM(CASE WHEN m.Qty > 0 THEN m.Qty ELSE 0 END) AS vorod, SUM(CASE WHEN m.Qty < 0 THEN -m.Qty ELSE 0 END) AS khoroj
		FROM dbo.HavaleStockMoves() m
		LEFT JOIN dbo.Storage s ON s.Storage_ID = m.StoreID
		WHERE (@myAnbarID IS NULL OR m.StoreID = @myAnbarID)
			AND (@myStoreGroupID IS NULL OR s.Storage_GroupNumber = @myStoreGroupID)
			AND (@myToDate IS NULL OR CAST(m.Havale_Date AS DATE) <= @myToDate)
		GROUP BY m.HavaleDetail_ProductID
	)
	INSERT INTO @Result ([Product_ID], [Product_ShortName], [Product_PrimerySerial], [Product_Name], [Product_Code], [Product_UnitFirst_ID], [Product_UnitSecond], [Product_UnitThird], [vorod], [remain], [khoroj])
	SELECT p.Product_ID, p.Product_ShortName, p.Product_PrimerySerial, p.Product_Name, p.Product_Code, p.Product_UnitFirst_ID, p.Product_UnitSecond,
		p.Product_UnitThird, st.vorod, st.vorod - st.khoroj, st.khoroj
	FROM dbo.Product p
	INNER JOIN st ON st.HavaleDetail_ProductID = p.Product_ID
	WHERE ISNULL(p.Product_Recycle, 0) = 0
		AND (@myproductCodeParent IS NULL OR p.Product_ParentCode = @myproductCodeParent);
	SELECT [Product_ID], [Product_ShortName], [Product_PrimerySerial], [Product_Name], [Product_Code], [Product_UnitFirst_ID], [Product_UnitSecond], [Product_UnitThird], [vorod], [remain], [khoroj] FROM @Result ORDER BY [Product_Code];
END
GO

-- What each store holds of each product on the warehouse side (dbo.HavaleStockMoves), for the
-- warehouse closing documents (BastanHesab_Anbardari); stores and products with nothing left
-- are left out.
CREATE OR ALTER PROCEDURE dbo.usp_Anbardari_AmarKala_per_Storage
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[HavaleDetail_StoreID] INT NULL,
		[Storage_Name] NVARCHAR(MAX) NULL,
		[Product_PrimerySerial] NVARCHAR(MAX) NULL,
		[Product_Code] BIGINT NULL,
		[Product_Name] NVARCHAR(MAX) NULL,
		[sumCount] MONEY NULL,
		[radif] BIGINT NULL,
		[HavaleDetail_ProductID] INT NULL
	);
	INSERT INTO @Result ([HavaleDetail_StoreID], [Storage_Name], [Product_PrimerySerial], [Product_Code], [Product_Name], [sumCount], [radif], [HavaleDetail_ProductID])
	SELECT m.StoreID, s.Storage_Name, p.Product_PrimerySerial, p.Product_Code, p.Product_Name, SUM(m.Qty),
		ROW_NUMBER() OVER (ORDER BY m.StoreID, p.Product_Code), m.HavaleDetail_ProductID
	FROM dbo.HavaleStockMoves() m
	LEFT JOIN dbo.Storage s ON s.Storage_ID = m.StoreID
	LEFT JOIN dbo.Product p ON p.Product_ID = m.HavaleDetail_ProductID
	WHERE m.StoreID IS NOT NULL
	GROUP BY m.StoreID, s.Storage_Name, p.Product_PrimerySerial, p.Product_Code, p.Product_Name, m.HavaleDetail_ProductID
	HAVING SUM(m.Qty) <> 0;
	SELECT [HavaleDetail_StoreID], [Storage_Name], [Product_PrimerySerial], [Product_Code], [Product_Name], [sumCount], [radif], [HavaleDetail_ProductID] FROM @Result ORDER BY [radif];
END
GO

-- The warehouse journal lines (ucReportEnterExitProduct journal): the slip lines of
-- dbo.HavaleStockMoves filtered by dates, person, product, parent product code, slip numbers or
-- one slip number, refers (comma list) and store, with the running stock of the product in date
-- order. @ArchiveNumber has no column in the model and filters nothing.
CREATE OR ALTER FUNCTION dbo.AnbardariRoznameRows(@fromDate DATETIME, @Todate DATETIME, @customerID INT, @ProductID INT, @ParentProductCode BIGINT,
	@fromFishID BIGINT, @ToFishID BIGINT, @referID NVARCHAR(30), @OnlyThisFishID INT, @StoreID INT)
RETURNS TABLE
AS
RETURN
	WITH lines AS (
		SELECT m.*, p.Product_ParentCode
		FROM dbo.HavaleStockMoves() m
		LEFT JOIN dbo.Product p ON p.Product_ID = m.HavaleDetail_ProductID
		WHERE (@fromDate IS NULL OR m.Havale_Date >= @fromDate)
			AND (@Todate IS NULL OR m.Havale_Date <= @Todate)
			AND (@customerID IS NULL OR m.Havale_CustomerID = @customerID)
			AND (@ProductID IS NULL OR m.HavaleDetail_ProductID = @ProductID)
			AND (@ParentProductCode IS NULL OR p.Product_ParentCode = @ParentProductCode)
			AND (@fromFishID IS NULL OR m.Havale_FishID >= @fromFishID)
			AND (@ToFishID IS NULL OR m.Havale_FishID <= @ToFishID)
			AND (@OnlyThisFishID IS NULL OR m.Havale_FishID = @OnlyThisFishID)
			AND (ISNULL(@referID, '') = '' OR ',' + REPLACE(@referID, ' ', '') + ',' LIKE '%,' + CAST(m.Havale_ReferID AS NVARCHAR(10)) + ',%')
			AND (@StoreID IS NULL OR m.StoreID = @StoreID)
	)
	SELECT l.*,
		ROW_NUMBER() OVER (ORDER BY l.Havale_Date, l.Havale_FishID, l.HavaleDetail_ID, l.Qty) AS row1,
		SUM(l.Qty) OVER (PARTITION BY l.HavaleDetail_ProductID ORDER BY l.Havale_Date, l.Havale_FishID, l.HavaleDetail_ID, l.Qty ROWS UNBOUNDED PRECEDING) AS RunningTotal
	FROM lines l;
GO

-- One page of the warehouse journal lines of dbo.AnbardariRoznameRows with product, store,
-- person, the invoice or production document the slip was made for and its number.
CREATE OR ALTER PROCEDURE dbo.usp_Anbardari_Rozname
	@fromDate DATETIME,
	@Todate DATETIME,
	@customerID INT,
	@ProductID INT,
	@ParentProductCode BIGINT,
	@fromFishID BIGINT,
	@ToFishID BIGINT,
	@referID NVARCHAR(30),
	@OnlyThisFishID INT,
	@StoreID INT,
	@ArchiveNumber DECIMAL(18,2),
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Product_UnitFirst_ID] INT NULL,
		[Product_UnitSecond] INT NULL,
		[Product_UnitThird] INT NULL,
		[ArchiveNumber] DECIMAL(18,2) NULL,
		[Product_Name] NVARCHAR(MAX) NULL,
		[ProduceDocHeader_CodeDocManually] DECIMAL(18,0) NULL,
		[HavaleFactorProduce_ProduceID] INT NULL,
		[HavaleFactorProduce_FactorID] INT NULL,
		[HavaleDetail_StoreID] INT NULL,
		[HavaleDetail_FinalStoreID] INT NULL,
		[HavaleDetail_Description] NVARCHAR(MAX) NULL,
		[RunningTotalSELECT] DECIMAL(18,2) NULL,
		[ExitCount] DECIMAL(18,2) NULL,
		[EnterCount] DECIMAL(18,2) NULL,
		[Factor_FactorNum] MONEY NULL,
		[Product_Code] BIGINT NULL,
		[Product_ID] INT NOT NULL,
		[Storage_Name] NVARCHAR(MAX) NULL,
		[Havale_isTransfer] BIT NULL,
		[description] VARCHAR(6) NULL,
		[Havale_ReferID] INT NULL,
		[Havale_FishID] MONEY NULL,
		[Havale_Description] NVARCHAR(MAX) NULL,
		[Havale_Date] DATETIME NULL,
		[Customer_ID] INT NULL,
		[customerName] NVARCHAR(MAX) NULL,
		[Customer_CustomerCode] BIGINT NULL,
		[row1] BIGINT NULL
	);
	INSERT INTO @Result ([Product_UnitFirst_ID], [Product_UnitSecond], [Product_UnitThird], [ArchiveNumber], [Product_Name], [ProduceDocHeader_CodeDocManually], [HavaleFactorProduce_ProduceID], [HavaleFactorProduce_FactorID], [HavaleDetail_StoreID], [HavaleDetail_FinalStoreID], [HavaleDetail_Description], [RunningTotalSELECT], [ExitCount], [EnterCount], [Factor_FactorNum], [Product_Code], [Product_ID], [Storage_Name], [Havale_isTransfer], [description], [Havale_ReferID], [Havale_FishID], [Havale_Description], [Havale_Date], [Customer_ID], [customerName], [Customer_CustomerCode], [row1])
	SELECT p.Product_UnitFirst_ID, p.Product_UnitSecond, p.Product_UnitThird, NULL, p.Product_Name, pd.ProduceDocHeader_CodeDocManually,
		hf.HavaleFactorProduce_ProduceID, hf.HavaleFactorProduce_FactorID, hd.HavaleDetail_StoreID, hd.HavaleDetail_FinalStoreID, hd.HavaleDetail_Description,
		x.RunningTotal, CASE WHEN x.Qty < 0 THEN -x.Qty ELSE 0 END, CASE WHEN x.Qty > 0 THEN x.Qty ELSE 0 END, f.Factor_FactorNum, p.Product_Code,
		x.HavaleDetail_ProductID, s.Storage_Name, h.Havale_isTransfer, CASE WHEN x.Qty > 0 THEN 'Enter' ELSE 'Exit' END, x.Havale_ReferID, x.Havale_FishID,
		h.Havale_Description, x.Havale_Date, c.Customer_ID, c.Customer_Name + ' ' + c.Customer_family, c.Customer_CustomerCode, x.row1
	FROM dbo.AnbardariRoznameRows(@fromDate, @Todate, @customerID, @ProductID, @ParentProductCode, @fromFishID, @ToFishID, @referID, @OnlyThisFishID,
		@StoreID) x
	INNER JOIN dbo.HavaleDetail hd ON hd.HavaleDetail_ID = x.HavaleDetail_ID
	INNER JOIN dbo.Havale h ON h.Havale_ID = x.Havale_ID
	INNER JOIN dbo.Product p ON p.Product_ID = x.HavaleDetail_ProductID
	LEFT JOIN dbo.Storage s ON s.Storage_ID = x.StoreID
	LEFT JOIN dbo.Customer c ON c.Customer_ID = x.Havale_CustomerID
	OUTER APPLY (SELECT TOP 1 r.HavaleFactorProduce_FactorID, r.HavaleFactorProduce_ProduceID FROM dbo.HavaleFactorProduce r
		WHERE r.HavaleFactorProduce_HavaleID = x.Havale_ID ORDER BY r.HavaleFactorProduce_ID) hf
	LEFT JOIN dbo.Factor f ON f.Factor_ID = ISNULL(hf.HavaleFactorProduce_FactorID, h.Havale_FactorID)
	LEFT JOIN dbo.ProduceDocHeader pd ON pd.ProduceDocHeader_ID = ISNULL(hf.HavaleFactorProduce_ProduceID, h.Havale_ProduceID)
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR x.row1 BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [Product_UnitFirst_ID], [Product_UnitSecond], [Product_UnitThird], [ArchiveNumber], [Product_Name], [ProduceDocHeader_CodeDocManually], [HavaleFactorProduce_ProduceID], [HavaleFactorProduce_FactorID], [HavaleDetail_StoreID], [HavaleDetail_FinalStoreID], [HavaleDetail_Description], [RunningTotalSELECT], [ExitCount], [EnterCount], [Factor_FactorNum], [Product_Code], [Product_ID], [Storage_Name], [Havale_isTransfer], [description], [Havale_ReferID], [Havale_FishID], [Havale_Description], [Havale_Date], [Customer_ID], [customerName], [Customer_CustomerCode], [row1] FROM @Result ORDER BY [row1];
END
GO

-- How many lines usp_Anbardari_Rozname pages through (same filters).
CREATE OR ALTER PROCEDURE dbo.usp_Anbardari_RoznameRowCount
	@fromDate DATETIME,
	@Todate DATETIME,
	@customerID INT,
	@ProductID INT,
	@ParentProductCode BIGINT,
	@fromFishID BIGINT,
	@ToFishID BIGINT,
	@referID NVARCHAR(30),
	@OnlyThisFishID INT,
	@StoreID INT,
	@ArchiveNumber DECIMAL(18,2)
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[AllRowCount] INT NULL
	);
	INSERT INTO @Result ([AllRowCount])
	SELECT COUNT(*) FROM dbo.AnbardariRoznameRows(@fromDate, @Todate, @customerID, @ProductID, @ParentProductCode, @fromFishID, @ToFishID, @referID,
		@OnlyThisFishID, @StoreID) x;
	SELECT [AllRowCount] FROM @Result;
END
GO

-- The goods each person has brought into or taken out of the warehouse (the slips with a person of
-- dbo.HavaleStockMoves, + in, - out), a person and product, for a person code and product code;
-- the warehouse closing adds it to the stock left.
CREATE OR ALTER PROCEDURE dbo.usp_Anbardari_Talab_Bedehi_Product
	@CustomerCode BIGINT,
	@ProductCode BIGINT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[SumCount] DECIMAL(18,2) NULL,
		[customerName] NVARCHAR(MAX) NULL,
		[CustomerCode] BIGINT NULL,
		[productName] NVARCHAR(MAX) NULL,
		[productCode] BIGINT NULL,
		[radif] BIGINT NULL,
		[productID] INT NULL,
		[customerID] INT NULL
	);
	INSERT INTO @Result ([SumCount], [customerName], [CustomerCode], [productName], [productCode], [radif], [productID], [customerID])
	SELECT SUM(m.Qty), c.Customer_Name + ' ' + c.Customer_family, c.Customer_CustomerCode, p.Product_Name, p.Product_Code,
		ROW_NUMBER() OVER (ORDER BY c.Customer_CustomerCode, p.Product_Code), m.HavaleDetail_ProductID, m.Havale_CustomerID
	FROM dbo.HavaleStockMoves() m
	INNER JOIN dbo.Customer c ON c.Customer_ID = m.Havale_CustomerID
	LEFT JOIN dbo.Product p ON p.Product_ID = m.HavaleDetail_ProductID
	WHERE m.Havale_ReferID <> 38
		AND (@CustomerCode IS NULL OR c.Customer_CustomerCode = @CustomerCode)
		AND (@ProductCode IS NULL OR p.Product_Code = @ProductCode)
	GROUP BY m.Havale_CustomerID, c.Customer_Name, c.Customer_family, c.Customer_CustomerCode, m.HavaleDetail_ProductID, p.Product_Name, p.Product_Code
	HAVING SUM(m.Qty) <> 0;
	SELECT [SumCount], [customerName], [CustomerCode], [productName], [productCode], [radif], [productID], [customerID] FROM @Result ORDER BY [radif];
END
GO

-- The date an employee's leave, severance or bonus reckoning starts from (@refer is the clearing
-- cycle type the payroll screens settle: 1 clearing, 2 bonus, 3 leave): the day after the end of
-- the employee's latest live clearing cycle of that type, else @StartDate, else the employee's
-- work start date (PERSONAL_WBDATE) or employment date.
CREATE OR ALTER PROCEDURE dbo.usp_beginig_calc_date_of_leave_sanavat_eidi
	@StartDate DATETIME,
	@refer INT,
	@personalID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[bigining_Date_for_calculate] DATETIME NULL
	);
	INSERT INTO @Result ([bigining_Date_for_calculate])
	SELECT COALESCE(
		(SELECT DATEADD(DAY, 1, MAX(cc.CLEARCYCLE_DATEEND)) FROM dbo.PayRollClearCycle cc
			WHERE cc.PERSONALID = @personalID AND cc.CLEARCYCLE_TYPE = @refer AND ISNULL(cc.CLEARCYCLE_Recycle, 0) = 0),
		@StartDate,
		(SELECT CAST(p.PERSONAL_WBDATE AS DATETIME) FROM dbo.PayRollPersonal p WHERE p.PERSONALID = @personalID),
		(SELECT CAST(MIN(e.EMPLOYMENT_EMPLOYMENT_DATE) AS DATETIME) FROM dbo.PayRollEmployment e WHERE e.PERSONALID = @personalID));
	SELECT [bigining_Date_for_calculate] FROM @Result;
END
GO

-- The live cash boxes (GetCash), the default one first.
CREATE OR ALTER PROCEDURE dbo.usp_CashList
	@USID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Cash_Name] NVARCHAR(MAX) NULL,
		[Cash_IsDefault] BIT NULL,
		[Cash_ID] INT NOT NULL,
		[Cash_CurrencyUnit_ID] INT NULL,
		[Cash_Coding] BIGINT NULL,
		[Cash_Amount] MONEY NULL
	);
	INSERT INTO @Result ([Cash_Name], [Cash_IsDefault], [Cash_ID], [Cash_CurrencyUnit_ID], [Cash_Coding], [Cash_Amount])
	SELECT c.Cash_Name, c.Cash_IsDefault, c.Cash_ID, c.Cash_CurrencyUnit_ID, c.Cash_Coding, c.Cash_Amount
	FROM dbo.Cash c
	WHERE ISNULL(c.Cash_Recycle, 0) = 0;
	SELECT [Cash_Name], [Cash_IsDefault], [Cash_ID], [Cash_CurrencyUnit_ID], [Cash_Coding], [Cash_Amount] FROM @Result ORDER BY [Cash_IsDefault] DESC, [Cash_ID];
END
GO

-- The sale/buy chart (uc_chartSaleBuy_summary): the live invoice lines of a refer, person code,
-- product code (the product or one under it in the product tree) and dates, summed a product of
-- the chosen level of the product tree (@myProductLevel 1 the top products; a product higher up
-- than that level stands for itself): count and amount in base currency.
CREATE OR ALTER PROCEDURE dbo.usp_ChartSaleBuy_summary
	@myUSID INT,
	@myCustomerCode BIGINT,
	@myProductCode BIGINT,
	@myProductLevel INT,
	@myFromDate DATETIME,
	@myToDate DATETIME,
	@myReferID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[sumCount] MONEY NULL,
		[sumAmount] DECIMAL(18,2) NULL,
		[Product_Name] NVARCHAR(MAX) NULL,
		[Product_ShortName] NVARCHAR(MAX) NULL,
		[productCode] NVARCHAR(MAX) NULL
	);
	WITH anc AS (
		SELECT p.Product_ID, p.Product_ID AS AncID, p.Product_Code AS AncCode, p.Product_ParentCode AS AncParent, 0 AS Depth
		FROM dbo.Product p
		UNION ALL
		SELECT a.Product_ID, par.Product_ID, par.Product_Code, par.Product_ParentCode, a.Depth + 1
		FROM anc a
		INNER JOIN dbo.Product par ON par.Product_Code = a.AncParent AND par.Product_ID <> a.AncID
		WHERE a.Depth < 20
	), lvl AS (
		SELECT a.*, MAX(a.Depth) OVER (PARTITION BY a.Product_ID) - a.Depth + 1 AS AncLevel
		FROM anc a
	), grp AS (
		SELECT l.Product_ID, l.AncID
		FROM lvl l
		WHERE l.AncLevel = ISNULL(@myProductLevel, 1)
			OR (l.Depth = 0 AND l.AncLevel < ISNULL(@myProductLevel, 1))
	)
	INSERT INTO @Result ([sumCount], [sumAmount], [Product_Name], [Product_ShortName], [productCode])
	SELECT SUM(fd.FactorDetail_Count),
		SUM(ISNULL(fd.FactorDetail_TotalAmount, 0) * CASE WHEN fd.FactorDetail_CurrencyID > 1 THEN ISNULL(fd.FactorDetail_CurrencyPrice, 1) ELSE 1 END),
		g.Product_Name, g.Product_ShortName, CAST(g.Product_Code AS NVARCHAR(MAX))
	FROM dbo.FactorDetail fd
	INNER JOIN dbo.Factor f ON f.Factor_ID = fd.FactorDetail_FactorID
	INNER JOIN grp ON grp.Product_ID = fd.FactorDetail_ProductID
	INNER JOIN dbo.Product g ON g.Product_ID = grp.AncID
	LEFT JOIN dbo.Customer c ON c.Customer_ID = f.Factor_CustomerID
	WHERE ISNULL(f.Factor_Recycle, 0) = 0
		AND (@myReferID IS NULL OR f.Factor_ReferID = @myReferID)
		AND (@myCustomerCode IS NULL OR c.Customer_CustomerCode = @myCustomerCode)
		AND (@myFromDate IS NULL OR f.Factor_FactorDate >= @myFromDate)
		AND (@myToDate IS NULL OR CAST(f.Factor_FactorDate AS DATE) <= CAST(@myToDate AS DATE))
		AND (@myProductCode IS NULL OR EXISTS (SELECT 1 FROM anc x WHERE x.Product_ID = fd.FactorDetail_ProductID AND x.AncCode = @myProductCode))
	GROUP BY g.Product_ID, g.Product_Name, g.Product_ShortName, g.Product_Code
	OPTION (MAXRECURSION 0);
	SELECT [sumCount], [sumAmount], [Product_Name], [Product_ShortName], [productCode] FROM @Result ORDER BY [productCode];
END
GO

-- The live production documents whose debtor lines (TypeBedBes 1) and creditor lines (2) do not
-- balance (automatic repair check).
CREATE OR ALTER PROCEDURE dbo.usp_Control_produceDoc_tavazon
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[ProduceDocHeader_CodeDocManually] DECIMAL(18,0) NULL
	);
	INSERT INTO @Result ([ProduceDocHeader_CodeDocManually])
	SELECT h.ProduceDocHeader_CodeDocManually
	FROM dbo.ProduceDocHeader h
	INNER JOIN dbo.ProduceDocDetail d ON d.ProduceDocDetail_DocHeaderId = h.ProduceDocHeader_ID AND ISNULL(d.ProduceDocDetail_Recycle, 0) = 0
	WHERE ISNULL(h.ProduceDocHeader_Recycle, 0) = 0
	GROUP BY h.ProduceDocHeader_ID, h.ProduceDocHeader_CodeDocManually
	HAVING SUM(CASE WHEN d.ProduceDocDetail_TypeBedBes = 1 THEN ISNULL(d.ProduceDocDetail_Amount, 0) ELSE 0 END)
		<> SUM(CASE WHEN d.ProduceDocDetail_TypeBedBes = 2 THEN ISNULL(d.ProduceDocDetail_Amount, 0) ELSE 0 END);
	SELECT [ProduceDocHeader_CodeDocManually] FROM @Result ORDER BY [ProduceDocHeader_CodeDocManually];
END
GO

-- The currency order's costs (CostCurrency of @myOrderID) summed into group rows (radif > 0):
-- @ByCustomer 1 a group a person, else a group a description; each group row is followed by its
-- cost rows (radif 0). Amounts: sumArzi in the cost's currency, sumRial times its rate. keyField
-- and parentField tie a cost row to its group row as ucCostCurrencyGroupedReport builds the tree.
CREATE OR ALTER FUNCTION dbo.CostCurrencyGroupedRows(@myOrderID INT, @ByCustomer BIT)
RETURNS TABLE
AS
RETURN
	WITH cost AS (
		SELECT cc.*, CASE WHEN @ByCustomer = 1 THEN CAST(cc.CostCurrency_CustomerID AS NVARCHAR(MAX)) ELSE ISNULL(cc.CostCurrency_Description, N'') END AS GroupKey,
			ISNULL(cc.CostCurrency_Price, 0) AS Arzi, ISNULL(cc.CostCurrency_Price, 0) * ISNULL(cc.CostCurrency_CurrencyPrice, 1) AS Rial
		FROM dbo.CostCurrency cc
		WHERE ISNULL(cc.CostCurrency_Recycle, 0) = 0 AND cc.CostCurrency_OrderID = @myOrderID
	), grp AS (
		SELECT c.GroupKey, ROW_NUMBER() OVER (ORDER BY MIN(c.CostCurrency_Date), c.GroupKey) AS radif, MIN(c.CostCurrency_ID) AS markid,
			MIN(c.CostCurrency_CustomerID) AS CustomerID, MIN(c.CostCurrency_Date) AS CostDate, MIN(c.CostCurrency_Description) AS Description,
			MIN(c.CostCurrency_CurrencyID) AS CurrencyID, SUM(c.Rial) / NULLIF(SUM(c.Arzi), 0) AS CurrencyPrice, SUM(c.Rial) AS sumRial, SUM(c.Arzi) AS sumArzi
		FROM cost c
		GROUP BY c.GroupKey
	)
	SELECT g.radif, g.markid, g.CustomerID, g.CostDate, g.Description, g.CurrencyID, g.CurrencyPrice, g.sumRial, g.sumArzi,
		CASE WHEN @ByCustomer = 1 THEN CAST(g.CustomerID AS BIGINT) ELSE g.radif END AS keyField, CAST(0 AS BIGINT) AS parentField, g.radif AS GroupOrder, 0 AS LineOrder
	FROM grp g
	UNION ALL
	SELECT CAST(0 AS BIGINT), c.CostCurrency_ID, c.CostCurrency_CustomerID, c.CostCurrency_Date, c.CostCurrency_Description, c.CostCurrency_CurrencyID,
		c.CostCurrency_CurrencyPrice, c.Rial, c.Arzi, -ROW_NUMBER() OVER (ORDER BY g.radif, c.CostCurrency_ID),
		CASE WHEN @ByCustomer = 1 THEN CAST(g.CustomerID AS BIGINT) ELSE g.radif END, g.radif, c.CostCurrency_ID
	FROM cost c
	INNER JOIN grp g ON g.GroupKey = c.GroupKey;
GO

-- The costs of a currency order grouped a person (dbo.CostCurrencyGroupedRows), each group row
-- with its person's name. @myUserID is the caller's user and filters nothing.
CREATE OR ALTER PROCEDURE dbo.usp_CostCurrencyGrouped_By_Customer
	@myOrderID INT,
	@myUserID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[dateString] NVARCHAR(MAX) NULL,
		[sumRial] MONEY NULL,
		[sumArzi] MONEY NULL,
		[radif] BIGINT NULL,
		[parentField] BIGINT NULL,
		[keyField] BIGINT NULL,
		[customerName] NVARCHAR(MAX) NULL,
		[CostCurrency_Description] NVARCHAR(MAX) NULL,
		[CostCurrency_Date] DATETIME NULL,
		[CostCurrency_CustomerID] INT NULL,
		[CostCurrency_CurrencyPrice] MONEY NULL,
		[CostCurrency_CurrencyID] INT NULL,
		[markid] INT NULL
	);
	INSERT INTO @Result ([dateString], [sumRial], [sumArzi], [radif], [parentField], [keyField], [customerName], [CostCurrency_Description], [CostCurrency_Date], [CostCurrency_CustomerID], [CostCurrency_CurrencyPrice], [CostCurrency_CurrencyID], [markid])
	SELECT CONVERT(NVARCHAR(10), x.CostDate, 111), x.sumRial, x.sumArzi, x.radif, x.parentField, x.keyField, c.Customer_Name + ' ' + c.Customer_family,
		x.Description, x.CostDate, x.CustomerID, x.CurrencyPrice, x.CurrencyID, x.markid
	FROM dbo.CostCurrencyGroupedRows(@myOrderID, 1) x
	LEFT JOIN dbo.Customer c ON c.Customer_ID = x.CustomerID
	ORDER BY x.GroupOrder, x.LineOrder;
	SELECT [dateString], [sumRial], [sumArzi], [radif], [parentField], [keyField], [customerName], [CostCurrency_Description], [CostCurrency_Date], [CostCurrency_CustomerID], [CostCurrency_CurrencyPrice], [CostCurrency_CurrencyID], [markid] FROM @Result;
END
GO

-- The costs of a currency order grouped a description (dbo.CostCurrencyGroupedRows).
-- @myUserID is the caller's user and filters nothing.
CREATE OR ALTER PROCEDURE dbo.usp_CostCurrencyGroupedWithDetails
	@myOrderID INT,
	@myUserID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[radif] BIGINT NULL,
		[markid] INT NOT NULL,
		[customerName] NVARCHAR(MAX) NULL,
		[CostCurrency_Date] DATETIME NULL,
		[CostCurrency_Description] NVARCHAR(MAX) NULL,
		[CostCurrency_CustomerID] INT NULL,
		[CostCurrency_CurrencyPrice] MONEY NULL,
		[CostCurrency_CurrencyID] INT NULL,
		[sumRial] MONEY NULL,
		[sumArzi] MONEY NULL,
		[keyField] BIGINT NULL,
		[parentField] BIGINT NULL
	);
	INSERT INTO @Result ([radif], [markid], [customerName], [CostCurrency_Date], [CostCurrency_Description], [CostCurrency_CustomerID], [CostCurrency_CurrencyPrice], [CostCurrency_CurrencyID], [sumRial], [sumArzi], [keyField], [parentField])
	SELECT x.radif, x.markid, c.Customer_Name + ' ' + c.Customer_family, x.CostDate, x.Description, x.CustomerID, x.CurrencyPrice, x.CurrencyID,
		x.sumRial, x.sumArzi, x.keyField, x.parentField
	FROM dbo.CostCurrencyGroupedRows(@myOrderID, 0) x
	LEFT JOIN dbo.Customer c ON c.Customer_ID = x.CustomerID
	ORDER BY x.GroupOrder, x.LineOrder;
	SELECT [radif], [markid], [customerName], [CostCurrency_Date], [CostCurrency_Description], [CostCurrency_CustomerID], [CostCurrency_CurrencyPrice], [CostCurrency_CurrencyID], [sumRial], [sumArzi], [keyField], [parentField] FROM @Result;
END
GO

-- The people a user may see, by the user's access rows (CustomerAccessUser) as Check_LimitAccess
-- reads them: with no row naming a person code every person; when the first such row's
-- CustomerAccessUser_Access is 1 the people whose code starts with none of the rows' codes, when
-- it is 0 those whose code starts with one of them.
CREATE OR ALTER FUNCTION dbo.CustomerAccessible(@USID INT)
RETURNS TABLE
AS
RETURN
	WITH lim AS (
		SELECT a.CustomerAccessUser_ID, a.CustomerAccessUser_CustomerCode, a.CustomerAccessUser_Access
		FROM dbo.CustomerAccessUser a
		WHERE a.CustomerAccessUser_USID = @USID AND a.CustomerAccessUser_CustomerCode IS NOT NULL
	), mode AS (
		SELECT TOP 1 ISNULL(l.CustomerAccessUser_Access, 0) AS Excluding FROM lim l ORDER BY l.CustomerAccessUser_ID
	)
	SELECT c.Customer_ID
	FROM dbo.Customer c
	WHERE NOT EXISTS (SELECT 1 FROM lim)
		OR ((SELECT m.Excluding FROM mode m) = 1 AND NOT EXISTS (SELECT 1 FROM lim l
			WHERE CAST(c.Customer_CustomerCode AS NVARCHAR(20)) LIKE CAST(l.CustomerAccessUser_CustomerCode AS NVARCHAR(20)) + '%'))
		OR ((SELECT m.Excluding FROM mode m) = 0 AND EXISTS (SELECT 1 FROM lim l
			WHERE CAST(c.Customer_CustomerCode AS NVARCHAR(20)) LIKE CAST(l.CustomerAccessUser_CustomerCode AS NVARCHAR(20)) + '%'));
GO

-- The user access report (ucReportUserLimitation): the access rows of a user (all users when
-- null), each with the person it names, the user, the user's group and the user who made it.
CREATE OR ALTER PROCEDURE dbo.usp_CustomerAccessUserLimitation
	@UserId INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[radif] BIGINT NULL,
		[Customer_ID] INT NOT NULL,
		[customerName] NVARCHAR(MAX) NULL,
		[Customer_Coding] BIGINT NULL,
		[Customer_CustomerCode] BIGINT NULL,
		[userNameFamily] NVARCHAR(MAX) NULL,
		[Users_UserName] NVARCHAR(MAX) NULL,
		[UsersGroup_Name] NVARCHAR(MAX) NULL,
		[Users_UserName1] NVARCHAR(MAX) NULL,
		[Users_ID] INT NOT NULL,
		[Users_USID] INT NULL,
		[CustomerAccessUser_Access] BIT NULL
	);
	INSERT INTO @Result ([radif], [Customer_ID], [customerName], [Customer_Coding], [Customer_CustomerCode], [userNameFamily], [Users_UserName], [UsersGroup_Name], [Users_UserName1], [Users_ID], [Users_USID], [CustomerAccessUser_Access])
	SELECT ROW_NUMBER() OVER (ORDER BY u.Users_ID, a.CustomerAccessUser_ID), c.Customer_ID, c.Customer_Name + ' ' + c.Customer_family, c.Customer_Coding,
		c.Customer_CustomerCode, u.Users_Name + ' ' + u.Users_Family, u.Users_UserName, g.UsersGroup_Name, mk.Users_UserName, u.Users_ID, u.Users_USID,
		a.CustomerAccessUser_Access
	FROM dbo.CustomerAccessUser a
	INNER JOIN dbo.[User] u ON u.Users_ID = a.CustomerAccessUser_USID
	INNER JOIN dbo.Customer c ON c.Customer_ID = a.CustomerAccessUser_Customer_ID
		OR (a.CustomerAccessUser_Customer_ID IS NULL AND c.Customer_CustomerCode = a.CustomerAccessUser_CustomerCode)
	LEFT JOIN dbo.UsersGroup g ON g.UsersGroup_ID = u.Users_GroupID
	LEFT JOIN dbo.[User] mk ON mk.Users_ID = u.Users_USID
	WHERE @UserId IS NULL OR a.CustomerAccessUser_USID = @UserId;
	SELECT [radif], [Customer_ID], [customerName], [Customer_Coding], [Customer_CustomerCode], [userNameFamily], [Users_UserName], [UsersGroup_Name], [Users_UserName1], [Users_ID], [Users_USID], [CustomerAccessUser_Access] FROM @Result ORDER BY [radif];
END
GO

-- Every person the user may see (dbo.CustomerAccessible), the deleted ones too, with currency,
-- parent person, account group, status and type, person group and type, postal region and
-- visitor (GetAllCustomerWithRecycle).
CREATE OR ALTER PROCEDURE dbo.usp_CustomerAccessWithRecycle
	@USID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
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
		[Customer_Credit_ByDocument] MONEY NULL,
		[Customer_Credit_NoDocument] MONEY NULL,
		[Customer_Clearing_Duration] FLOAT NULL,
		[Customer_National_Code] NVARCHAR(MAX) NULL,
		[Customer_Name] NVARCHAR(MAX) NULL,
		[Customer_family] NVARCHAR(MAX) NULL,
		[Customer_Nickname] NVARCHAR(MAX) NULL,
		[Customer_Tell] NVARCHAR(MAX) NULL,
		[Customer_Mobile] NVARCHAR(MAX) NULL,
		[Customer_Fax] NVARCHAR(MAX) NULL,
		[Customer_Postal_Code] NVARCHAR(MAX) NULL,
		[Customer_Duration] DATE NULL,
		[Customer_Duration_Title] NVARCHAR(MAX) NULL,
		[Customer_Clearing_Mounth] NVARCHAR(31) NULL,
		[Customer_Clearing_Week] NVARCHAR(7) NULL,
		[Customer_Gurantee_Document] NVARCHAR(MAX) NULL,
		[Customer_Coding] BIGINT NULL,
		[Customer_EconomicCode] NVARCHAR(MAX) NULL,
		[Customer_RegisterNumber] NVARCHAR(MAX) NULL,
		[Customer_NationalNumber] NVARCHAR(MAX) NULL,
		[Customer_Address] NVARCHAR(MAX) NULL,
		[Customer_Remained] MONEY NULL,
		[Customer_SubscriptionCode] NVARCHAR(MAX) NULL,
		[Customer_IsActive] BIT NULL,
		[CurrencyUnit_Title] NVARCHAR(MAX) NULL,
		[parentname] NVARCHAR(MAX) NULL,
		[parentfamily] NVARCHAR(MAX) NULL,
		[AccountGroupName] NVARCHAR(MAX) NULL,
		[AccountStatusName] NVARCHAR(MAX) NULL,
		[AccountTypeName] NVARCHAR(MAX) NULL,
		[CustomerGroupName] NVARCHAR(MAX) NULL,
		[CustomerTypeName] NVARCHAR(MAX) NULL,
		[PostalRegionName] NVARCHAR(MAX) NULL,
		[Customer_PercentVisitor] FLOAT NULL,
		[Customer_PercentDiscount] FLOAT NULL,
		[Visitor_Name] NVARCHAR(MAX) NULL,
		[Visitor_Family] NVARCHAR(MAX) NULL,
		[Customer_BirthDate] DATE NULL,
		[Customer_Marital] BIT NULL,
		[Customer_DateSet] DATETIME NULL,
		[Customer_Recycle] BIT NULL
	);
	INSERT INTO @Result ([Customer_ID], [Customer_USID], [Customer_CustomerType_ID], [Customer_Group_ID], [Customer_Group_AccountNum], [Customer_Acccount_Type], [Customer_AccountStatus_ID], [Customer_Visitor_Id], [Customer_Company_ID], [Customer_PostalRegion_ID], [Customer_CurrencyUnit_ID], [Customer_ParentNum], [Customer_CustomerCode], [Customer_Credit_ByDocument], [Customer_Credit_NoDocument], [Customer_Clearing_Duration], [Customer_National_Code], [Customer_Name], [Customer_family], [Customer_Nickname], [Customer_Tell], [Customer_Mobile], [Customer_Fax], [Customer_Postal_Code], [Customer_Duration], [Customer_Duration_Title], [Customer_Clearing_Mounth], [Customer_Clearing_Week], [Customer_Gurantee_Document], [Customer_Coding], [Customer_EconomicCode], [Customer_RegisterNumber], [Customer_NationalNumber], [Customer_Address], [Customer_Remained], [Customer_SubscriptionCode], [Customer_IsActive], [CurrencyUnit_Title], [parentname], [parentfamily], [AccountGroupName], [AccountStatusName], [AccountTypeName], [CustomerGroupName], [CustomerTypeName], [PostalRegionName], [Customer_PercentVisitor], [Customer_PercentDiscount], [Visitor_Name], [Visitor_Family], [Customer_BirthDate], [Customer_Marital], [Customer_DateSet], [Customer_Recycle])
	SELECT c.Customer_ID, c.Customer_USID, c.Customer_CustomerType_ID, c.Customer_Group_ID, c.Customer_Group_AccountNum, c.Customer_Acccount_Type,
		c.Customer_AccountStatus_ID, c.Customer_Visitor_Id, c.Customer_Company_ID, c.Customer_PostalRegion_ID, c.Customer_CurrencyUnit_ID, c.Customer_ParentNum,
		c.Customer_CustomerCode, c.Customer_Credit_ByDocument, c.Customer_Credit_NoDocument, c.Customer_Clearing_Duration, c.Customer_National_Code,
		c.Customer_Name, c.Customer_family, c.Customer_Nickname, c.Customer_Tell, c.Customer_Mobile, c.Customer_Fax, c.Customer_Postal_Code,
		c.Customer_Duration, c.Customer_Duration_Title, c.Customer_Clearing_Mounth, c.Customer_Clearing_Week, c.Customer_Gurantee_Document, c.Customer_Coding,
		c.Customer_EconomicCode, c.Customer_RegisterNumber, c.Customer_NationalNumber, c.Customer_Address, c.Customer_Remained, c.Customer_SubscriptionCode,
		c.Customer_IsActive, cu.CurrencyUnit_Title, pc.Customer_Name, pc.Customer_family, ag.AccountGroup_Group, st.AccountStatus_Status, at.AccountType_Type,
		cg.CustomerGroup_Title, ct.CustomerType_Title, pr.PostalRegion_Title, c.Customer_PercentVisitor, c.Customer_PercentDiscount, v.Visitor_Name,
		v.Visitor_Family, c.Customer_BirthDate, c.Customer_Marital, c.Customer_DateSet, c.Customer_Recycle
	FROM dbo.Customer c
	INNER JOIN dbo.CustomerAccessible(@USID) ok ON ok.Customer_ID = c.Customer_ID
	LEFT JOIN dbo.CurrencyUnit cu ON cu.CurrencyUnit_ID = c.Customer_CurrencyUnit_ID
	LEFT JOIN dbo.Customer pc ON pc.Customer_CustomerCode = c.Customer_ParentNum
	LEFT JOIN dbo.AccountGroup ag ON ag.AccountGroup_ID = c.Customer_Group_AccountNum
	LEFT JOIN dbo.AccountStatus st ON st.AccountStatus_ID = c.Customer_AccountStatus_ID
	LEFT JOIN dbo.AccountType at ON at.AccountType_ID = c.Customer_Acccount_Type
	LEFT JOIN dbo.CustomerGroup cg ON cg.CustomerGroup_ID = c.Customer_Group_ID
	LEFT JOIN dbo.CustomerType ct ON ct.CustomerType_ID = c.Customer_CustomerType_ID
	LEFT JOIN dbo.PostalRegion pr ON pr.PostalRegion_ID = c.Customer_PostalRegion_ID
	LEFT JOIN dbo.Visitor v ON v.Visitor_Id = c.Customer_Visitor_Id;
	SELECT [Customer_ID], [Customer_USID], [Customer_CustomerType_ID], [Customer_Group_ID], [Customer_Group_AccountNum], [Customer_Acccount_Type], [Customer_AccountStatus_ID], [Customer_Visitor_Id], [Customer_Company_ID], [Customer_PostalRegion_ID], [Customer_CurrencyUnit_ID], [Customer_ParentNum], [Customer_CustomerCode], [Customer_Credit_ByDocument], [Customer_Credit_NoDocument], [Customer_Clearing_Duration], [Customer_National_Code], [Customer_Name], [Customer_family], [Customer_Nickname], [Customer_Tell], [Customer_Mobile], [Customer_Fax], [Customer_Postal_Code], [Customer_Duration], [Customer_Duration_Title], [Customer_Clearing_Mounth], [Customer_Clearing_Week], [Customer_Gurantee_Document], [Customer_Coding], [Customer_EconomicCode], [Customer_RegisterNumber], [Customer_NationalNumber], [Customer_Address], [Customer_Remained], [Customer_SubscriptionCode], [Customer_IsActive], [CurrencyUnit_Title], [parentname], [parentfamily], [AccountGroupName], [AccountStatusName], [AccountTypeName], [CustomerGroupName], [CustomerTypeName], [PostalRegionName], [Customer_PercentVisitor], [Customer_PercentDiscount], [Visitor_Name], [Visitor_Family], [Customer_BirthDate], [Customer_Marital], [Customer_DateSet], [Customer_Recycle] FROM @Result ORDER BY [Customer_CustomerCode];
END
GO

-- The live people the user may see (dbo.CustomerAccessible) for the person search list
-- (GetAllCustomer), with their account's title and stored balance, currency, parent person,
-- account group, status and type, person group and type, postal region and visitor; the
-- casual-buyer flag (Customer_OtherCustomer '1') as a bit.
CREATE OR ALTER PROCEDURE dbo.SPCustomerAcccess
	@USID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Coding_Remained] MONEY NULL,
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
		[Customer_Credit_ByDocument] MONEY NULL,
		[Customer_Credit_NoDocument] MONEY NULL,
		[Customer_Clearing_Duration] FLOAT NULL,
		[Customer_National_Code] NVARCHAR(MAX) NULL,
		[Customer_Name] NVARCHAR(MAX) NULL,
		[Customer_family] NVARCHAR(MAX) NULL,
		[Customer_Nickname] NVARCHAR(MAX) NULL,
		[Customer_Tell] NVARCHAR(MAX) NULL,
		[Customer_Mobile] NVARCHAR(MAX) NULL,
		[Customer_Fax] NVARCHAR(MAX) NULL,
		[Customer_Postal_Code] NVARCHAR(MAX) NULL,
		[Customer_Duration] DATE NULL,
		[Customer_Duration_Title] NVARCHAR(MAX) NULL,
		[Customer_Clearing_Mounth] NVARCHAR(31) NULL,
		[Customer_Clearing_Week] NVARCHAR(7) NULL,
		[Customer_Gurantee_Document] NVARCHAR(MAX) NULL,
		[Customer_Coding] BIGINT NULL,
		[Customer_EconomicCode] NVARCHAR(MAX) NULL,
		[Customer_RegisterNumber] NVARCHAR(MAX) NULL,
		[Customer_NationalNumber] NVARCHAR(MAX) NULL,
		[Customer_Address] NVARCHAR(MAX) NULL,
		[Customer_Remained] MONEY NULL,
		[Customer_SubscriptionCode] NVARCHAR(MAX) NULL,
		[Customer_IsActive] BIT NULL,
		[Coding_Title] NVARCHAR(MAX) NULL,
		[CurrencyUnit_Title] NVARCHAR(MAX) NULL,
		[parentname] NVARCHAR(MAX) NULL,
		[parentfamily] NVARCHAR(MAX) NULL,
		[AccountGroupName] NVARCHAR(MAX) NULL,
		[AccountStatusName] NVARCHAR(MAX) NULL,
		[AccountTypeName] NVARCHAR(MAX) NULL,
		[CustomerGroupName] NVARCHAR(MAX) NULL,
		[CustomerTypeName] NVARCHAR(MAX) NULL,
		[PostalRegionName] NVARCHAR(MAX) NULL,
		[Customer_PercentVisitor] FLOAT NULL,
		[Customer_PercentDiscount] FLOAT NULL,
		[Visitor_Name] NVARCHAR(MAX) NULL,
		[Visitor_Family] NVARCHAR(MAX) NULL,
		[Customer_BirthDate] DATE NULL,
		[Customer_Marital] BIT NULL,
		[Customer_DateSet] DATETIME NULL,
		[Customer_PriceListID] INT NULL,
		[customer_otherCustomer] BIT NULL
	);
	INSERT INTO @Result ([Coding_Remained], [Customer_ID], [Customer_USID], [Customer_CustomerType_ID], [Customer_Group_ID], [Customer_Group_AccountNum], [Customer_Acccount_Type], [Customer_AccountStatus_ID], [Customer_Visitor_Id], [Customer_Company_ID], [Customer_PostalRegion_ID], [Customer_CurrencyUnit_ID], [Customer_ParentNum], [Customer_CustomerCode], [Customer_Credit_ByDocument], [Customer_Credit_NoDocument], [Customer_Clearing_Duration], [Customer_National_Code], [Customer_Name], [Customer_family], [Customer_Nickname], [Customer_Tell], [Customer_Mobile], [Customer_Fax], [Customer_Postal_Code], [Customer_Duration], [Customer_Duration_Title], [Customer_Clearing_Mounth], [Customer_Clearing_Week], [Customer_Gurantee_Document], [Customer_Coding], [Customer_EconomicCode], [Customer_RegisterNumber], [Customer_NationalNumber], [Customer_Address], [Customer_Remained], [Customer_SubscriptionCode], [Customer_IsActive], [Coding_Title], [CurrencyUnit_Title], [parentname], [parentfamily], [AccountGroupName], [AccountStatusName], [AccountTypeName], [CustomerGroupName], [CustomerTypeName], [PostalRegionName], [Customer_PercentVisitor], [Customer_PercentDiscount], [Visitor_Name], [Visitor_Family], [Customer_BirthDate], [Customer_Marital], [Customer_DateSet], [Customer_PriceListID], [customer_otherCustomer])
	SELECT cd.Coding_Remained, c.Customer_ID, c.Customer_USID, c.Customer_CustomerType_ID, c.Customer_Group_ID, c.Customer_Group_AccountNum, c.Customer_Acccount_Type,
		c.Customer_AccountStatus_ID, c.Customer_Visitor_Id, c.Customer_Company_ID, c.Customer_PostalRegion_ID, c.Customer_CurrencyUnit_ID, c.Customer_ParentNum,
		c.Customer_CustomerCode, c.Customer_Credit_ByDocument, c.Customer_Credit_NoDocument, c.Customer_Clearing_Duration, c.Customer_National_Code,
		c.Customer_Name, ISNULL(c.Customer_family, N''), c.Customer_Nickname, c.Customer_Tell, c.Customer_Mobile, c.Customer_Fax, c.Customer_Postal_Code,
		c.Customer_Duration, c.Customer_Duration_Title, c.Customer_Clearing_Mounth, c.Customer_Clearing_Week, c.Customer_Gurantee_Document, c.Customer_Coding,
		c.Customer_EconomicCode, c.Customer_RegisterNumber, c.Customer_NationalNumber, c.Customer_Address, c.Customer_Remained, c.Customer_SubscriptionCode,
		c.Customer_IsActive, cd.Coding_Title, cu.CurrencyUnit_Title, pc.Customer_Name, pc.Customer_family, ag.AccountGroup_Group, st.AccountStatus_Status,
		at.AccountType_Type, cg.CustomerGroup_Title, ct.CustomerType_Title, pr.PostalRegion_Title, c.Customer_PercentVisitor, c.Customer_PercentDiscount,
		v.Visitor_Name, v.Visitor_Family, c.Customer_BirthDate, c.Customer_Marital, c.Customer_DateSet, c.Customer_PriceListID,
		CAST(CASE WHEN c.Customer_OtherCustomer = N'1' THEN 1 ELSE 0 END AS BIT)
	FROM dbo.Customer c
	INNER JOIN dbo.CustomerAccessible(@USID) ok ON ok.Customer_ID = c.Customer_ID
	LEFT JOIN dbo.Coding cd ON cd.Coding_Coding = c.Customer_Coding AND ISNULL(cd.Coding_Recycle, 0) = 0
	LEFT JOIN dbo.CurrencyUnit cu ON cu.CurrencyUnit_ID = c.Customer_CurrencyUnit_ID
	LEFT JOIN dbo.Customer pc ON pc.Customer_CustomerCode = c.Customer_ParentNum AND ISNULL(pc.Customer_Recycle, 0) = 0
	LEFT JOIN dbo.AccountGroup ag ON ag.AccountGroup_ID = c.Customer_Group_AccountNum
	LEFT JOIN dbo.AccountStatus st ON st.AccountStatus_ID = c.Customer_AccountStatus_ID
	LEFT JOIN dbo.AccountType at ON at.AccountType_ID = c.Customer_Acccount_Type
	LEFT JOIN dbo.CustomerGroup cg ON cg.CustomerGroup_ID = c.Customer_Group_ID
	LEFT JOIN dbo.CustomerType ct ON ct.CustomerType_ID = c.Customer_CustomerType_ID
	LEFT JOIN dbo.PostalRegion pr ON pr.PostalRegion_ID = c.Customer_PostalRegion_ID
	LEFT JOIN dbo.Visitor v ON v.Visitor_Id = c.Customer_Visitor_Id
	WHERE ISNULL(c.Customer_Recycle, 0) = 0;
	SELECT [Coding_Remained], [Customer_ID], [Customer_USID], [Customer_CustomerType_ID], [Customer_Group_ID], [Customer_Group_AccountNum], [Customer_Acccount_Type], [Customer_AccountStatus_ID], [Customer_Visitor_Id], [Customer_Company_ID], [Customer_PostalRegion_ID], [Customer_CurrencyUnit_ID], [Customer_ParentNum], [Customer_CustomerCode], [Customer_Credit_ByDocument], [Customer_Credit_NoDocument], [Customer_Clearing_Duration], [Customer_National_Code], [Customer_Name], [Customer_family], [Customer_Nickname], [Customer_Tell], [Customer_Mobile], [Customer_Fax], [Customer_Postal_Code], [Customer_Duration], [Customer_Duration_Title], [Customer_Clearing_Mounth], [Customer_Clearing_Week], [Customer_Gurantee_Document], [Customer_Coding], [Customer_EconomicCode], [Customer_RegisterNumber], [Customer_NationalNumber], [Customer_Address], [Customer_Remained], [Customer_SubscriptionCode], [Customer_IsActive], [Coding_Title], [CurrencyUnit_Title], [parentname], [parentfamily], [AccountGroupName], [AccountStatusName], [AccountTypeName], [CustomerGroupName], [CustomerTypeName], [PostalRegionName], [Customer_PercentVisitor], [Customer_PercentDiscount], [Visitor_Name], [Visitor_Family], [Customer_BirthDate], [Customer_Marital], [Customer_DateSet], [Customer_PriceListID], [customer_otherCustomer] FROM @Result ORDER BY [Customer_CustomerCode];
END
GO

-- The people the user may see (dbo.CustomerAccessible) with the balance of their account between
-- two dates (debtor less creditor of the live documents' lines in base currency) and the balance
-- of every account under the same parent account (remainKol_subGroup).
CREATE OR ALTER PROCEDURE dbo.usp_CustomerList_with_SubGroupRemain
	@My_usid INT,
	@my_startDate DATE,
	@my_EndDate DATE
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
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
		[remainKol_subGroup] MONEY NULL
	);
	WITH bal AS (
		SELECT dd.AccountingDocDetail_Coding,
			SUM((ISNULL(dd.AccountingDocDetail_DebtorAmount, 0) - ISNULL(dd.AccountingDocDetail_CreditorAmount, 0))
				* CASE WHEN dd.AccountingDocDetail_CurrencyID > 1 THEN ISNULL(dd.AccountingDocDetail_CurrencyPrice, 1) ELSE 1 END) AS Remain
		FROM dbo.AccountingDocDetail dd
		INNER JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = dd.AccountingDocDetail_AccDocumentID
		WHERE ISNULL(d.AccountingDocument_Recycle, 0) = 0
			AND (@my_startDate IS NULL OR CAST(d.AccountingDocument_DateDoc AS DATE) >= @my_startDate)
			AND (@my_EndDate IS NULL OR CAST(d.AccountingDocument_DateDoc AS DATE) <= @my_EndDate)
		GROUP BY dd.AccountingDocDetail_Coding
	)
	INSERT INTO @Result ([Customer_ID], [Customer_Name], [Customer_family], [Customer_Nickname], [Customer_Coding], [Coding_Remained], [Customer_Company_ID], [Customer_CurrencyUnit_ID], [Customer_ParentNum], [Customer_CustomerCode], [Customer_National_Code], [Customer_Tell], [Customer_Mobile], [Customer_Address], [Customer_Fax], [Customer_Postal_Code], [Customer_Gurantee_Document], [Customer_EconomicCode], [Customer_RegisterNumber], [Customer_NationalNumber], [Coding_Title], [Customer_Group_AccountNum], [Customer_AccountStatus_ID], [Customer_Acccount_Type], [Customer_Group_ID], [Customer_CustomerType_ID], [Customer_PostalRegion_ID], [Customer_CityZoneID], [Customer_Visitor_Id], [Coding_GroupId], [remainKol_subGroup])
	SELECT c.Customer_ID, c.Customer_Name, c.Customer_family, c.Customer_Nickname, c.Customer_Coding, ISNULL(b.Remain, 0), c.Customer_Company_ID,
		c.Customer_CurrencyUnit_ID, c.Customer_ParentNum, c.Customer_CustomerCode, c.Customer_National_Code, c.Customer_Tell, c.Customer_Mobile,
		c.Customer_Address, c.Customer_Fax, c.Customer_Postal_Code, c.Customer_Gurantee_Document, c.Customer_EconomicCode, c.Customer_RegisterNumber,
		c.Customer_NationalNumber, cd.Coding_Title, c.Customer_Group_AccountNum, c.Customer_AccountStatus_ID, c.Customer_Acccount_Type, c.Customer_Group_ID,
		c.Customer_CustomerType_ID, c.Customer_PostalRegion_ID, c.Customer_CityZoneID, c.Customer_Visitor_Id, cd.Coding_GroupId,
		(SELECT SUM(s.Remain) FROM bal s INNER JOIN dbo.Coding sc ON sc.Coding_Coding = s.AccountingDocDetail_Coding AND ISNULL(sc.Coding_Recycle, 0) = 0
			WHERE sc.Coding_Parent = cd.Coding_Parent)
	FROM dbo.Customer c
	INNER JOIN dbo.CustomerAccessible(@My_usid) ok ON ok.Customer_ID = c.Customer_ID
	LEFT JOIN dbo.Coding cd ON cd.Coding_Coding = c.Customer_Coding AND ISNULL(cd.Coding_Recycle, 0) = 0
	LEFT JOIN bal b ON b.AccountingDocDetail_Coding = c.Customer_Coding
	WHERE ISNULL(c.Customer_Recycle, 0) = 0;
	SELECT [Customer_ID], [Customer_Name], [Customer_family], [Customer_Nickname], [Customer_Coding], [Coding_Remained], [Customer_Company_ID], [Customer_CurrencyUnit_ID], [Customer_ParentNum], [Customer_CustomerCode], [Customer_National_Code], [Customer_Tell], [Customer_Mobile], [Customer_Address], [Customer_Fax], [Customer_Postal_Code], [Customer_Gurantee_Document], [Customer_EconomicCode], [Customer_RegisterNumber], [Customer_NationalNumber], [Coding_Title], [Customer_Group_AccountNum], [Customer_AccountStatus_ID], [Customer_Acccount_Type], [Customer_Group_ID], [Customer_CustomerType_ID], [Customer_PostalRegion_ID], [Customer_CityZoneID], [Customer_Visitor_Id], [Coding_GroupId], [remainKol_subGroup] FROM @Result ORDER BY [Customer_CustomerCode];
END
GO

-- The register of paid (@ReferID 1: cheques of refer 21) or received (2: refer 20) cheques due
-- between two dates (ucJournalAsnadPayReceive), with person, bank and state.
CREATE OR ALTER PROCEDURE dbo.usp_DaftarAsnadPardakhti_daryafti
	@myEndDate DATE,
	@myStartDate DATE,
	@ReferID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[radif] BIGINT NULL,
		[customerName] NVARCHAR(MAX) NULL,
		[AllBank_Name] NVARCHAR(MAX) NULL,
		[CheckState_Title] NVARCHAR(250) NULL,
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
		[Check_UserOwner] INT NULL
	);
	INSERT INTO @Result ([radif], [customerName], [AllBank_Name], [CheckState_Title], [Check_ID], [Check_AllBankID], [Check_ReferID], [Check_CustomerID], [Check_RowID], [Check_SerialID], [Check_Recipient], [Check_checking], [Check_BranchName], [Check_Description], [Check_Amount], [Check_DeliveryDate], [Check_CalendarDate], [Check_RecoveryDate], [Check_ReturnsDate], [Check_TransferDate], [Check_USID], [Check_DateSet], [Check_Recycle], [Check_EditID], [Check_RecycleUSID], [Check_RecycleDateSet], [Check_CurrencyID], [Check_CurrencyPrice], [Check_CustomerCode], [Check_OldID], [Check_Status], [Check_UserOwner])
	SELECT ROW_NUMBER() OVER (ORDER BY k.Check_CalendarDate, k.Check_ID), c.Customer_Name + ' ' + c.Customer_family, b.AllBank_Name, s.CheckState_Title,
		k.Check_ID, k.Check_AllBankID, k.Check_ReferID, k.Check_CustomerID, k.Check_RowID, k.Check_SerialID, k.Check_Recipient, k.Check_checking,
		k.Check_BranchName, k.Check_Description, k.Check_Amount, k.Check_DeliveryDate, k.Check_CalendarDate, k.Check_RecoveryDate, k.Check_ReturnsDate,
		k.Check_TransferDate, k.Check_USID, k.Check_DateSet, k.Check_Recycle, k.Check_EditID, k.Check_RecycleUSID, k.Check_RecycleDateSet, k.Check_CurrencyID,
		k.Check_CurrencyPrice, k.Check_CustomerCode, k.Check_OldID, k.Check_Status, k.Check_UserOwner
	FROM dbo.[Check] k
	LEFT JOIN dbo.Customer c ON c.Customer_ID = k.Check_CustomerID
	LEFT JOIN dbo.AllBank b ON b.AllBank_ID = k.Check_AllBankID
	LEFT JOIN dbo.CheckState s ON s.CheckState_ID = k.Check_Status
	WHERE ISNULL(k.Check_Recycle, 0) = 0
		AND k.Check_ReferID = CASE WHEN @ReferID = 1 THEN 21 ELSE 20 END
		AND (@myStartDate IS NULL OR k.Check_CalendarDate >= @myStartDate)
		AND (@myEndDate IS NULL OR k.Check_CalendarDate <= @myEndDate);
	SELECT [radif], [customerName], [AllBank_Name], [CheckState_Title], [Check_ID], [Check_AllBankID], [Check_ReferID], [Check_CustomerID], [Check_RowID], [Check_SerialID], [Check_Recipient], [Check_checking], [Check_BranchName], [Check_Description], [Check_Amount], [Check_DeliveryDate], [Check_CalendarDate], [Check_RecoveryDate], [Check_ReturnsDate], [Check_TransferDate], [Check_USID], [Check_DateSet], [Check_Recycle], [Check_EditID], [Check_RecycleUSID], [Check_RecycleDateSet], [Check_CurrencyID], [Check_CurrencyPrice], [Check_CustomerCode], [Check_OldID], [Check_Status], [Check_UserOwner] FROM @Result ORDER BY [radif];
END
GO

-- The dashboard's page of pre-invoices (GetDashBoardPishFactor): the pre-invoices of
-- dbo.PishFactorListRows with person, visitor, currency and the person's account balance.
CREATE OR ALTER PROCEDURE dbo.usp_DashBoardPishFactorsList
	@myUSID INT,
	@myUsers INT,
	@myCustomerID INT,
	@myvisitorId INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myFromNumber INT,
	@myToNumber INT,
	@myReferID INT,
	@myRecycle BIT,
	@myStatus NVARCHAR(100),
	@myRequestNumberStart DECIMAL(18,0),
	@myRequestNumberEnd DECIMAL(18,0),
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowNum] BIGINT NULL,
		[CustomerNameFamily] NVARCHAR(MAX) NULL,
		[Customer_ID] INT NULL,
		[visitor] NVARCHAR(MAX) NULL,
		[PishFactor_FactorDate] DATETIME NULL,
		[PishFactor_FactorNum] MONEY NULL,
		[PishFactor_ID] INT NOT NULL,
		[PishFactor_DateSet] DATETIME NULL,
		[PishFactor_TotalAmount] MONEY NULL,
		[CurrencyUnit_Title] NVARCHAR(MAX) NULL,
		[PishFactor_ReferID] INT NULL,
		[Coding_Remained] MONEY NULL,
		[PishFactor_Recycle] INT NULL,
		[PishFactor_Status] INT NULL,
		[PishFactor_RequestNumber] DECIMAL(18,0) NULL,
		[PishFactor_USID] INT NULL
	);
	INSERT INTO @Result ([RowNum], [CustomerNameFamily], [Customer_ID], [visitor], [PishFactor_FactorDate], [PishFactor_FactorNum], [PishFactor_ID], [PishFactor_DateSet], [PishFactor_TotalAmount], [CurrencyUnit_Title], [PishFactor_ReferID], [Coding_Remained], [PishFactor_Recycle], [PishFactor_Status], [PishFactor_RequestNumber], [PishFactor_USID])
	SELECT x.RowNum, ISNULL(c.Customer_Name, '') + ' ' + ISNULL(c.Customer_family, ''), c.Customer_ID,
		ISNULL(v.Visitor_Name, '') + ' ' + ISNULL(v.Visitor_Family, ''), x.PishFactor_FactorDate, x.PishFactor_FactorNum, x.PishFactor_ID,
		x.PishFactor_DateSet, x.PishFactor_TotalAmount, u.CurrencyUnit_Title, x.PishFactor_ReferID, cd.Coding_Remained,
		CAST(ISNULL(x.PishFactor_Recycle, 0) AS INT), x.PishFactor_Status, x.PishFactor_RequestNumber, x.PishFactor_USID
	FROM dbo.PishFactorListRows(@myUsers, @myCustomerID, @myvisitorId, @myFromDate, @myToDate, @myFromtime, @myToTime, @myFromNumber,
		@myToNumber, @myReferID, @myRecycle, @myStatus, @myRequestNumberStart, @myRequestNumberEnd) x
	LEFT JOIN dbo.Customer c ON c.Customer_ID = x.PishFactor_CustomerID
	LEFT JOIN dbo.Coding cd ON cd.Coding_Coding = c.Customer_Coding AND ISNULL(cd.Coding_Recycle, 0) = 0
	LEFT JOIN dbo.Visitor v ON v.Visitor_Id = x.PishFactor_VisitorID
	LEFT JOIN dbo.CurrencyUnit u ON u.CurrencyUnit_ID = x.CurrencyID
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR x.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [RowNum], [CustomerNameFamily], [Customer_ID], [visitor], [PishFactor_FactorDate], [PishFactor_FactorNum], [PishFactor_ID], [PishFactor_DateSet], [PishFactor_TotalAmount], [CurrencyUnit_Title], [PishFactor_ReferID], [Coding_Remained], [PishFactor_Recycle], [PishFactor_Status], [PishFactor_RequestNumber], [PishFactor_USID] FROM @Result ORDER BY [RowNum];
END
GO

-- How many pre-invoices usp_DashBoardPishFactorsList pages through (same filters).
CREATE OR ALTER PROCEDURE dbo.usp_DashBoardPishFactorsListRowCount
	@myUSID INT,
	@myUsers INT,
	@myCustomerID INT,
	@myvisitorId INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myFromtime TIME,
	@myToTime TIME,
	@myFromNumber INT,
	@myToNumber INT,
	@myReferID INT,
	@myRecycle BIT,
	@myStatus NVARCHAR(100),
	@myRequestNumberStart DECIMAL(18,0),
	@myRequestNumberEnd DECIMAL(18,0),
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RowCountAll] INT NULL
	);
	INSERT INTO @Result ([RowCountAll])
	SELECT COUNT(*)
	FROM dbo.PishFactorListRows(@myUsers, @myCustomerID, @myvisitorId, @myFromDate, @myToDate, @myFromtime, @myToTime, @myFromNumber,
		@myToNumber, @myReferID, @myRecycle, @myStatus, @myRequestNumberStart, @myRequestNumberEnd) x;
	SELECT [RowCountAll] FROM @Result;
END
GO

-- The dashboard tab counts of a user (every user when null): the live pre-invoices by status
-- (StatusPishFactor: 0 new, 1 confirmed and 3 waiting are verified, 2 made into an invoice) and
-- those whose verification failed, and the live invoices. @ReferID names the dashboard the caller
-- fills (pre-invoices, orders, invoices) and filters nothing.
CREATE OR ALTER PROCEDURE dbo.usp_DashBoardTabsCount
	@ReferID INT,
	@UserID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RegisterdePishFactors] INT NULL,
		[NotVerified] INT NULL,
		[VerifiedCount] INT NULL,
		[ConfirmedCount] INT NULL,
		[factorCount] INT NULL
	);
	INSERT INTO @Result ([RegisterdePishFactors], [NotVerified], [VerifiedCount], [ConfirmedCount], [factorCount])
	SELECT
		(SELECT COUNT(*) FROM dbo.PishFactor p WHERE ISNULL(p.PishFactor_Recycle, 0) = 0 AND (@UserID IS NULL OR p.PishFactor_USID = @UserID)
			AND ISNULL(p.PishFactor_Status, 0) = 0),
		(SELECT COUNT(*) FROM dbo.PishFactor p WHERE ISNULL(p.PishFactor_Recycle, 0) = 0 AND (@UserID IS NULL OR p.PishFactor_USID = @UserID)
			AND p.PishFactor_FailedVerifiedDate IS NOT NULL AND ISNULL(p.PishFactor_Status, 0) = 0),
		(SELECT COUNT(*) FROM dbo.PishFactor p WHERE ISNULL(p.PishFactor_Recycle, 0) = 0 AND (@UserID IS NULL OR p.PishFactor_USID = @UserID)
			AND p.PishFactor_Status IN (1, 3)),
		(SELECT COUNT(*) FROM dbo.PishFactor p WHERE ISNULL(p.PishFactor_Recycle, 0) = 0 AND (@UserID IS NULL OR p.PishFactor_USID = @UserID)
			AND p.PishFactor_Status = 2),
		(SELECT COUNT(*) FROM dbo.Factor f WHERE ISNULL(f.Factor_Recycle, 0) = 0 AND (@UserID IS NULL OR f.Factor_USID = @UserID));
	SELECT [RegisterdePishFactors], [NotVerified], [VerifiedCount], [ConfirmedCount], [factorCount] FROM @Result;
END
GO

-- The live invoices of a refer (ucFactorsHaveNotSerial) that have a line of a serial product
-- (Product_IsSerial) carrying fewer live serials than its count.
CREATE OR ALTER PROCEDURE dbo.usp_FactorHaveNotTechnicalSerial
	@myRefer INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[FactorID] INT NULL,
		[CustomerName] NVARCHAR(MAX) NULL,
		[Factor_FactorNum] MONEY NULL,
		[Factor_FactorDate] DATETIME NULL,
		[Factor_DateSet] DATETIME NULL,
		[Factor_Description] NVARCHAR(MAX) NULL,
		[Factor_TotalAmount] MONEY NULL,
		[Factor_ID] INT NOT NULL
	);
	INSERT INTO @Result ([FactorID], [CustomerName], [Factor_FactorNum], [Factor_FactorDate], [Factor_DateSet], [Factor_Description], [Factor_TotalAmount], [Factor_ID])
	SELECT f.Factor_ID, c.Customer_Name + ' ' + c.Customer_family, f.Factor_FactorNum, f.Factor_FactorDate, f.Factor_DateSet, f.Factor_Description,
		f.Factor_TotalAmount, f.Factor_ID
	FROM dbo.Factor f
	LEFT JOIN dbo.Customer c ON c.Customer_ID = f.Factor_CustomerID
	WHERE ISNULL(f.Factor_Recycle, 0) = 0 AND (@myRefer IS NULL OR f.Factor_ReferID = @myRefer)
		AND EXISTS (SELECT 1 FROM dbo.FactorDetail fd
			INNER JOIN dbo.Product p ON p.Product_ID = fd.FactorDetail_ProductID AND p.Product_IsSerial = 1
			WHERE fd.FactorDetail_FactorID = f.Factor_ID
				AND (SELECT COUNT(*) FROM dbo.ProductSerial ps WHERE ps.ProductSerial_FactorDetailID = fd.FactorDetail_ID
					AND ISNULL(ps.ProductSerial_Recycle, 0) = 0) < ISNULL(fd.FactorDetail_Count, 0));
	SELECT [FactorID], [CustomerName], [Factor_FactorNum], [Factor_FactorDate], [Factor_DateSet], [Factor_Description], [Factor_TotalAmount], [Factor_ID] FROM @Result ORDER BY [Factor_FactorDate], [Factor_FactorNum];
END
GO

-- The accounting lines with a person whose debtor or creditor amount is @myValue (the amount
-- UcReportAllCode looks for), with their document, person and refer, numbered by date.
CREATE OR ALTER PROCEDURE dbo.usp_FindDifferenceInAccountingDocument
	@myValue BIGINT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[radif] BIGINT NULL,
		[Refer_Name] NVARCHAR(MAX) NULL,
		[Refer_ID] INT NOT NULL,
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
		[AccountingDocument_ID] INT NOT NULL,
		[AccountingDocument_USID] INT NULL,
		[AccountingDocument_ReferID] INT NULL,
		[AccountingDocument_Number] INT NULL,
		[AccountingDocument_DateDoc] DATETIME NULL,
		[AccountingDocument_IDCode] MONEY NULL,
		[AccountingDocument_Description] NVARCHAR(MAX) NULL,
		[AccountingDocument_DateSet] DATETIME NULL,
		[AccountingDocument_Recycle] BIT NULL,
		[AccountingDocument_RecycleID] INT NULL,
		[AccountingDocument_RecycleUSID] INT NULL,
		[AccountingDocument_RecycleDateSet] DATETIME NULL,
		[AccountingDocument_Referjournal] INT NULL,
		[AccountingDocument_DefinateDate] DATE NULL,
		[AccountingDocument_PermenentDate] DATE NULL,
		[AccountingDocument_DefinateStatus] INT NULL,
		[AccountingDocument_DefinateDateSet] DATETIME NULL,
		[AccountingDocument_PermenentDateSet] DATETIME NULL,
		[AccountingDocument_FixedNumber] MONEY NULL,
		[AccountingDocument_PreviousDocNumber] MONEY NULL,
		[AccountingDocument_DocumentType] INT NULL,
		[AccountingDocument_BillNumber] MONEY NULL,
		[AccountingDocDetail_ID] INT NOT NULL,
		[AccountingDocDetail_AccDocumentID] INT NULL,
		[AccountingDocDetail_Coding] BIGINT NULL,
		[AccountingDocDetail_Description] NVARCHAR(MAX) NULL,
		[AccountingDocDetail_Row] INT NULL,
		[AccountingDocDetail_DebtorAmount] MONEY NULL,
		[AccountingDocDetail_CreditorAmount] MONEY NULL,
		[AccountingDocDetail_Count] INT NULL,
		[AccountingDocDetail_CurrencyID] INT NULL,
		[AccountingDocDetail_CurrencyPrice] MONEY NULL,
		[AccountingDocDetail_floatCodeID] INT NULL,
		[AccountingDocDetail_Customer_ID] INT NULL
	);
	INSERT INTO @Result ([radif], [Refer_Name], [Refer_ID], [Customer_ID], [Customer_USID], [Customer_CustomerType_ID], [Customer_Group_ID], [Customer_Group_AccountNum], [Customer_Acccount_Type], [Customer_AccountStatus_ID], [Customer_Visitor_Id], [Customer_Company_ID], [Customer_PostalRegion_ID], [Customer_CurrencyUnit_ID], [Customer_ParentNum], [Customer_CustomerCode], [Customer_Address], [Customer_Credit_ByDocument], [Customer_Credit_NoDocument], [Customer_Clearing_Duration], [Customer_ShowRemAcc_FacPrint], [Customer_Description], [Customer_Delivery_Place], [Customer_Access_Password], [Customer_National_Code], [Customer_Name], [Customer_family], [Customer_Tell], [Customer_Mobile], [Customer_Fax], [Customer_Email], [Customer_Marital], [Customer_WebSite], [Customer_Postal_Code], [Customer_Duration], [Customer_Duration_Title], [Customer_BirthDate], [Customer_Clearing_Mounth], [Customer_Clearing_Week], [Customer_Remained], [Customer_Gurantee_Document], [Customer_Coding], [Customer_DateSet], [Customer_Recycle], [Customer_RecycleUSID], [Customer_EconomicCode], [Customer_RegisterNumber], [Customer_NationalNumber], [Customer_EnabledType], [Customer_Nickname], [Customer_BongahMojodiMinus], [Customer_CityZoneID], [Customer_IsActive], [Customer_SubscriptionCode], [Customer_PercentVisitor], [Customer_PercentDiscount], [Customer_MobileTwo], [Customer_PriceListID], [Customer_OtherCustomer], [AccountingDocument_ID], [AccountingDocument_USID], [AccountingDocument_ReferID], [AccountingDocument_Number], [AccountingDocument_DateDoc], [AccountingDocument_IDCode], [AccountingDocument_Description], [AccountingDocument_DateSet], [AccountingDocument_Recycle], [AccountingDocument_RecycleID], [AccountingDocument_RecycleUSID], [AccountingDocument_RecycleDateSet], [AccountingDocument_Referjournal], [AccountingDocument_DefinateDate], [AccountingDocument_PermenentDate], [AccountingDocument_DefinateStatus], [AccountingDocument_DefinateDateSet], [AccountingDocument_PermenentDateSet], [AccountingDocument_FixedNumber], [AccountingDocument_PreviousDocNumber], [AccountingDocument_DocumentType], [AccountingDocument_BillNumber], [AccountingDocDetail_ID], [AccountingDocDetail_AccDocumentID], [AccountingDocDetail_Coding], [AccountingDocDetail_Description], [AccountingDocDetail_Row], [AccountingDocDetail_DebtorAmount], [AccountingDocDetail_CreditorAmount], [AccountingDocDetail_Count], [AccountingDocDetail_CurrencyID], [AccountingDocDetail_CurrencyPrice], [AccountingDocDetail_floatCodeID], [AccountingDocDetail_Customer_ID])
	SELECT ROW_NUMBER() OVER (ORDER BY d.AccountingDocument_DateDoc, d.AccountingDocument_Number, dd.AccountingDocDetail_ID), r.Refer_Name, r.Refer_ID,
		c.Customer_ID, c.Customer_USID, c.Customer_CustomerType_ID, c.Customer_Group_ID, c.Customer_Group_AccountNum, c.Customer_Acccount_Type,
		c.Customer_AccountStatus_ID, c.Customer_Visitor_Id, c.Customer_Company_ID, c.Customer_PostalRegion_ID, c.Customer_CurrencyUnit_ID, c.Customer_ParentNum,
		c.Customer_CustomerCode, c.Customer_Address, c.Customer_Credit_ByDocument, c.Customer_Credit_NoDocument, c.Customer_Clearing_Duration,
		c.Customer_ShowRemAcc_FacPrint, c.Customer_Description, c.Customer_Delivery_Place, c.Customer_Access_Password, c.Customer_National_Code, c.Customer_Name,
		c.Customer_family, c.Customer_Tell, c.Customer_Mobile, c.Customer_Fax, c.Customer_Email, c.Customer_Marital, c.Customer_WebSite, c.Customer_Postal_Code,
		c.Customer_Duration, c.Customer_Duration_Title, c.Customer_BirthDate, c.Customer_Clearing_Mounth, c.Customer_Clearing_Week, c.Customer_Remained,
		c.Customer_Gurantee_Document, c.Customer_Coding, c.Customer_DateSet, c.Customer_Recycle, c.Customer_RecycleUSID, c.Customer_EconomicCode,
		c.Customer_RegisterNumber, c.Customer_NationalNumber, c.Customer_EnabledType, c.Customer_Nickname, c.Customer_BongahMojodiMinus, c.Customer_CityZoneID,
		c.Customer_IsActive, c.Customer_SubscriptionCode, c.Customer_PercentVisitor, c.Customer_PercentDiscount, c.Customer_MobileTwo, c.Customer_PriceListID,
		c.Customer_OtherCustomer, d.AccountingDocument_ID, d.AccountingDocument_USID, d.AccountingDocument_ReferID, d.AccountingDocument_Number,
		d.AccountingDocument_DateDoc, d.AccountingDocument_IDCode, d.AccountingDocument_Description, d.AccountingDocument_DateSet, d.AccountingDocument_Recycle,
		d.AccountingDocument_RecycleID, d.AccountingDocument_RecycleUSID, d.AccountingDocument_RecycleDateSet, d.AccountingDocument_Referjournal,
		d.AccountingDocument_DefinateDate, d.AccountingDocument_PermenentDate, d.AccountingDocument_DefinateStatus, d.AccountingDocument_DefinateDateSet,
		d.AccountingDocument_PermenentDateSet, d.AccountingDocument_FixedNumber, d.AccountingDocument_PreviousDocNumber, d.AccountingDocument_DocumentType,
		d.AccountingDocument_BillNumber, dd.AccountingDocDetail_ID, dd.AccountingDocDetail_AccDocumentID, dd.AccountingDocDetail_Coding,
		dd.AccountingDocDetail_Description, dd.AccountingDocDetail_Row, dd.AccountingDocDetail_DebtorAmount, dd.AccountingDocDetail_CreditorAmount,
		dd.AccountingDocDetail_Count, dd.AccountingDocDetail_CurrencyID, dd.AccountingDocDetail_CurrencyPrice, dd.AccountingDocDetail_floatCodeID,
		dd.AccountingDocDetail_Customer_ID
	FROM dbo.AccountingDocDetail dd
	INNER JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = dd.AccountingDocDetail_AccDocumentID
	INNER JOIN dbo.Customer c ON c.Customer_ID = dd.AccountingDocDetail_Customer_ID
	INNER JOIN dbo.Refer r ON r.Refer_ID = d.AccountingDocument_ReferID
	WHERE dd.AccountingDocDetail_DebtorAmount = @myValue OR dd.AccountingDocDetail_CreditorAmount = @myValue;
	SELECT [radif], [Refer_Name], [Refer_ID], [Customer_ID], [Customer_USID], [Customer_CustomerType_ID], [Customer_Group_ID], [Customer_Group_AccountNum], [Customer_Acccount_Type], [Customer_AccountStatus_ID], [Customer_Visitor_Id], [Customer_Company_ID], [Customer_PostalRegion_ID], [Customer_CurrencyUnit_ID], [Customer_ParentNum], [Customer_CustomerCode], [Customer_Address], [Customer_Credit_ByDocument], [Customer_Credit_NoDocument], [Customer_Clearing_Duration], [Customer_ShowRemAcc_FacPrint], [Customer_Description], [Customer_Delivery_Place], [Customer_Access_Password], [Customer_National_Code], [Customer_Name], [Customer_family], [Customer_Tell], [Customer_Mobile], [Customer_Fax], [Customer_Email], [Customer_Marital], [Customer_WebSite], [Customer_Postal_Code], [Customer_Duration], [Customer_Duration_Title], [Customer_BirthDate], [Customer_Clearing_Mounth], [Customer_Clearing_Week], [Customer_Remained], [Customer_Gurantee_Document], [Customer_Coding], [Customer_DateSet], [Customer_Recycle], [Customer_RecycleUSID], [Customer_EconomicCode], [Customer_RegisterNumber], [Customer_NationalNumber], [Customer_EnabledType], [Customer_Nickname], [Customer_BongahMojodiMinus], [Customer_CityZoneID], [Customer_IsActive], [Customer_SubscriptionCode], [Customer_PercentVisitor], [Customer_PercentDiscount], [Customer_MobileTwo], [Customer_PriceListID], [Customer_OtherCustomer], [AccountingDocument_ID], [AccountingDocument_USID], [AccountingDocument_ReferID], [AccountingDocument_Number], [AccountingDocument_DateDoc], [AccountingDocument_IDCode], [AccountingDocument_Description], [AccountingDocument_DateSet], [AccountingDocument_Recycle], [AccountingDocument_RecycleID], [AccountingDocument_RecycleUSID], [AccountingDocument_RecycleDateSet], [AccountingDocument_Referjournal], [AccountingDocument_DefinateDate], [AccountingDocument_PermenentDate], [AccountingDocument_DefinateStatus], [AccountingDocument_DefinateDateSet], [AccountingDocument_PermenentDateSet], [AccountingDocument_FixedNumber], [AccountingDocument_PreviousDocNumber], [AccountingDocument_DocumentType], [AccountingDocument_BillNumber], [AccountingDocDetail_ID], [AccountingDocDetail_AccDocumentID], [AccountingDocDetail_Coding], [AccountingDocDetail_Description], [AccountingDocDetail_Row], [AccountingDocDetail_DebtorAmount], [AccountingDocDetail_CreditorAmount], [AccountingDocDetail_Count], [AccountingDocDetail_CurrencyID], [AccountingDocDetail_CurrencyPrice], [AccountingDocDetail_floatCodeID], [AccountingDocDetail_Customer_ID] FROM @Result ORDER BY [radif];
END
GO

-- The value a product has for the fixed (not dynamic) live attribute numbered @Number (the
-- Attribute_Number that places it in column 1..20 of GetAttributeHeader): its attribute value's
-- text, else its number.
CREATE OR ALTER FUNCTION dbo.ProductFixedAttributeValue(@ProductID INT, @Number INT)
RETURNS NVARCHAR(450)
AS
BEGIN
	RETURN (SELECT TOP 1 LEFT(ISNULL(av.AttributeVlue_StringValue, CAST(pa.ProductAttribute_intValue AS NVARCHAR(40))), 450)
		FROM dbo.ProductAttribute pa
		INNER JOIN dbo.Attribute a ON a.Attribute_ID = pa.ProductAttribute_Attribute_ID
		LEFT JOIN dbo.AttributeValue av ON av.AttributeVlue_ID = pa.ProductAttribute_AttributeValue_ID
		WHERE pa.ProductAttribute_Product_ID = @ProductID AND ISNULL(a.Attribute_isDynamic, 0) = 0 AND ISNULL(a.Attribute_Recycle, 0) = 0
			AND a.Attribute_Number = @Number
		ORDER BY a.Attribute_ID DESC);
END
GO

-- The products of a production request, each with its fixed attribute values in the columns
-- c1..c20 of their Attribute_Number (dbo.ProductFixedAttributeValue).
CREATE OR ALTER PROCEDURE dbo.usp_FixedAttribute_PishProduce
	@MypishProduceID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Product_id] INT NULL,
		[c1] NVARCHAR(450) NULL,
		[c2] NVARCHAR(450) NULL,
		[c3] NVARCHAR(450) NULL,
		[c4] NVARCHAR(450) NULL,
		[c5] NVARCHAR(450) NULL,
		[c6] NVARCHAR(450) NULL,
		[c7] NVARCHAR(450) NULL,
		[c8] NVARCHAR(450) NULL,
		[c9] NVARCHAR(450) NULL,
		[c10] NVARCHAR(450) NULL,
		[c11] NVARCHAR(450) NULL,
		[c12] NVARCHAR(450) NULL,
		[c13] NVARCHAR(450) NULL,
		[c14] NVARCHAR(450) NULL,
		[c15] NVARCHAR(450) NULL,
		[c16] NVARCHAR(450) NULL,
		[c17] NVARCHAR(450) NULL,
		[c18] NVARCHAR(450) NULL,
		[c19] NVARCHAR(450) NULL,
		[c20] NVARCHAR(450) NULL
	);
	INSERT INTO @Result ([Product_id], [c1], [c2], [c3], [c4], [c5], [c6], [c7], [c8], [c9], [c10], [c11], [c12], [c13], [c14], [c15], [c16], [c17], [c18], [c19], [c20])
	SELECT x.ProductID,
		dbo.ProductFixedAttributeValue(x.ProductID, 1), dbo.ProductFixedAttributeValue(x.ProductID, 2), dbo.ProductFixedAttributeValue(x.ProductID, 3),
		dbo.ProductFixedAttributeValue(x.ProductID, 4), dbo.ProductFixedAttributeValue(x.ProductID, 5), dbo.ProductFixedAttributeValue(x.ProductID, 6),
		dbo.ProductFixedAttributeValue(x.ProductID, 7), dbo.ProductFixedAttributeValue(x.ProductID, 8), dbo.ProductFixedAttributeValue(x.ProductID, 9),
		dbo.ProductFixedAttributeValue(x.ProductID, 10), dbo.ProductFixedAttributeValue(x.ProductID, 11), dbo.ProductFixedAttributeValue(x.ProductID, 12),
		dbo.ProductFixedAttributeValue(x.ProductID, 13), dbo.ProductFixedAttributeValue(x.ProductID, 14), dbo.ProductFixedAttributeValue(x.ProductID, 15),
		dbo.ProductFixedAttributeValue(x.ProductID, 16), dbo.ProductFixedAttributeValue(x.ProductID, 17), dbo.ProductFixedAttributeValue(x.ProductID, 18),
		dbo.ProductFixedAttributeValue(x.ProductID, 19), dbo.ProductFixedAttributeValue(x.ProductID, 20)
	FROM (SELECT DISTINCT pd.PishProduceDetail_ProductID AS ProductID FROM dbo.PishProduceDetail pd
		WHERE pd.PishProduceDetail_PishProduceID = @MypishProduceID AND pd.PishProduceDetail_ProductID IS NOT NULL) x;
	SELECT [Product_id], [c1], [c2], [c3], [c4], [c5], [c6], [c7], [c8], [c9], [c10], [c11], [c12], [c13], [c14], [c15], [c16], [c17], [c18], [c19], [c20] FROM @Result ORDER BY [Product_id];
END
GO

-- Every product's stock and weighted average buy fee up to a date (dbo.ProductRemainAvgFee),
-- with the date of its latest movement up to then (profit reports, production repair).
CREATE OR ALTER PROCEDURE dbo.usp_GetAll_AvgFee_Products
	@ToDate DATETIME
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[DateOp] DATETIME NULL,
		[ProductID] INT NULL,
		[AvgFee] INT NULL,
		[Remain] MONEY NULL
	);
	INSERT INTO @Result ([DateOp], [ProductID], [AvgFee], [Remain])
	SELECT (SELECT MAX(m.Factor_FactorDate) FROM dbo.StockMoves() m WHERE m.FactorDetail_ProductID = a.FactorDetail_ProductID
			AND (@ToDate IS NULL OR m.Factor_FactorDate <= @ToDate)),
		a.FactorDetail_ProductID, CAST(a.AvgFee AS INT), a.Remain
	FROM dbo.ProductRemainAvgFee(CAST(@ToDate AS DATE), NULL) a;
	SELECT [DateOp], [ProductID], [AvgFee], [Remain] FROM @Result ORDER BY [ProductID];
END
GO

-- The rolls of a product in a store (csPacking): the live packing rows counted a length and
-- store, those coming in (PackingDetail_Refer 1, as SavePackingList writes a buy or return from
-- sale) less those going out (2); lengths with rolls left.
CREATE OR ALTER PROCEDURE dbo.usp_GetPackingListMojodi_by_Product
	@productid INT,
	@storeid INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[tedad] INT NULL,
		[metrazh] FLOAT NOT NULL,
		[storeid] INT NOT NULL
	);
	INSERT INTO @Result ([tedad], [metrazh], [storeid])
	SELECT SUM(CASE WHEN pk.PackingDetail_Refer = 1 THEN 1 WHEN pk.PackingDetail_Refer = 2 THEN -1 ELSE 0 END), pk.PackingDetail_Metrazh, pk.PackingDetail_StoreID
	FROM dbo.PackingDetail pk
	WHERE ISNULL(pk.PackingDetail_Recycle, 0) = 0
		AND pk.PackingDetail_ProductID = @productid AND (@storeid IS NULL OR pk.PackingDetail_StoreID = @storeid)
	GROUP BY pk.PackingDetail_Metrazh, pk.PackingDetail_StoreID
	HAVING SUM(CASE WHEN pk.PackingDetail_Refer = 1 THEN 1 WHEN pk.PackingDetail_Refer = 2 THEN -1 ELSE 0 END) > 0;
	SELECT [tedad], [metrazh], [storeid] FROM @Result ORDER BY [storeid], [metrazh];
END
GO

-- The packing statistics a store and product: the length and the number of rolls left, the live
-- packing rows coming in (PackingDetail_Refer 1) less those going out (2).
CREATE OR ALTER PROCEDURE dbo.usp_GetPackinList_Amar
	@mystoreid INT,
	@myproductid INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[storeid] INT NOT NULL,
		[Storage_Name] NVARCHAR(MAX) NULL,
		[Product_ShortName] NVARCHAR(MAX) NULL,
		[Product_Name] NVARCHAR(MAX) NULL,
		[PackingDetail_ProductID] INT NOT NULL,
		[metrazh] FLOAT NULL,
		[tedad] INT NULL,
		[radif] BIGINT NULL
	);
	INSERT INTO @Result ([storeid], [Storage_Name], [Product_ShortName], [Product_Name], [PackingDetail_ProductID], [metrazh], [tedad], [radif])
	SELECT pk.PackingDetail_StoreID, s.Storage_Name, p.Product_ShortName, p.Product_Name, pk.PackingDetail_ProductID,
		SUM(CASE WHEN pk.PackingDetail_Refer = 1 THEN pk.PackingDetail_Metrazh WHEN pk.PackingDetail_Refer = 2 THEN -pk.PackingDetail_Metrazh ELSE 0 END),
		SUM(CASE WHEN pk.PackingDetail_Refer = 1 THEN 1 WHEN pk.PackingDetail_Refer = 2 THEN -1 ELSE 0 END),
		ROW_NUMBER() OVER (ORDER BY pk.PackingDetail_StoreID, pk.PackingDetail_ProductID)
	FROM dbo.PackingDetail pk
	LEFT JOIN dbo.Storage s ON s.Storage_ID = pk.PackingDetail_StoreID
	LEFT JOIN dbo.Product p ON p.Product_ID = pk.PackingDetail_ProductID
	WHERE ISNULL(pk.PackingDetail_Recycle, 0) = 0
		AND (@mystoreid IS NULL OR pk.PackingDetail_StoreID = @mystoreid)
		AND (@myproductid IS NULL OR pk.PackingDetail_ProductID = @myproductid)
	GROUP BY pk.PackingDetail_StoreID, s.Storage_Name, p.Product_ShortName, p.Product_Name, pk.PackingDetail_ProductID;
	SELECT [storeid], [Storage_Name], [Product_ShortName], [Product_Name], [PackingDetail_ProductID], [metrazh], [tedad], [radif] FROM @Result ORDER BY [radif];
END
GO

-- The tags of the rows of one kind (@type, TagMap_Type; the production list reads kind 1): a row
-- (TagMap_TableID) with its tag titles, comma separated.
CREATE OR ALTER PROCEDURE dbo.usp_GetTags
	@type INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[TagMap_TableID] INT NULL,
		[tags] NVARCHAR(MAX) NULL
	);
	INSERT INTO @Result ([TagMap_TableID], [tags])
	SELECT m.TagMap_TableID,
		STUFF((SELECT N', ' + t.Tag_Title FROM dbo.TagMap m2 INNER JOIN dbo.Tag t ON t.Tag_id = m2.TagMap_TagID
			WHERE m2.TagMap_Type = @type AND m2.TagMap_TableID = m.TagMap_TableID ORDER BY t.Tag_Title FOR XML PATH(''), TYPE).value('.', 'NVARCHAR(MAX)'), 1, 2, N'')
	FROM dbo.TagMap m
	WHERE m.TagMap_Type = @type
	GROUP BY m.TagMap_TableID;
	SELECT [TagMap_TableID], [tags] FROM @Result ORDER BY [TagMap_TableID];
END
GO

-- The live gift cards (UcReportGiftCards) with what their history has used and what is left:
-- @type 2 the cards with credit (not expired and something left), 1 the others, null all.
CREATE OR ALTER PROCEDURE dbo.usp_GiftCardReport
	@type INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[radif] BIGINT NULL,
		[GiftCardID] INT NOT NULL,
		[Serial] NVARCHAR(MAX) NULL,
		[giftCardAmount] DECIMAL(18,2) NULL,
		[ExpireDate] DATETIME NULL,
		[RecivePayment_ID] INT NULL,
		[RecivePayment_FishID] MONEY NULL,
		[remainCreditDays] INT NULL,
		[creditType] NVARCHAR(5) NOT NULL,
		[CustomerID] INT NULL,
		[customerName] NVARCHAR(MAX) NULL,
		[Customer_Mobile] NVARCHAR(MAX) NULL,
		[amount_estefadeShode] DECIMAL(38,2) NULL,
		[remainCredit] DECIMAL(38,2) NULL
	);
	WITH g AS (
		SELECT gc.GiftCardID, gc.Serial, gc.Amount, gc.ExpireDate, gc.RecivePaymentID, gc.CustomerID,
			(SELECT SUM(h.Amount) FROM dbo.GiftCardHistory h WHERE h.GiftCardID = gc.GiftCardID) AS Used,
			DATEDIFF(DAY, GETDATE(), gc.ExpireDate) AS DaysLeft
		FROM dbo.GiftCard gc
		WHERE ISNULL(gc.Recycle, 0) = 0
	), k AS (
		SELECT g.*, ISNULL(g.Amount, 0) - ISNULL(g.Used, 0) AS RemainCredit,
			CASE WHEN ISNULL(g.DaysLeft, 0) >= 0 AND ISNULL(g.Amount, 0) - ISNULL(g.Used, 0) > 0 THEN 2 ELSE 1 END AS Kind
		FROM g
	)
	INSERT INTO @Result ([radif], [GiftCardID], [Serial], [giftCardAmount], [ExpireDate], [RecivePayment_ID], [RecivePayment_FishID], [remainCreditDays], [creditType], [CustomerID], [customerName], [Customer_Mobile], [amount_estefadeShode], [remainCredit])
	SELECT ROW_NUMBER() OVER (ORDER BY k.GiftCardID), k.GiftCardID, k.Serial, k.Amount, k.ExpireDate, k.RecivePaymentID, rp.RecivePayment_FishID,
		CASE WHEN k.DaysLeft > 0 THEN k.DaysLeft ELSE 0 END, CASE WHEN k.Kind = 2 THEN N'معتبر' ELSE N'منقضی' END, k.CustomerID,
		c.Customer_Name + ' ' + c.Customer_family, c.Customer_Mobile, ISNULL(k.Used, 0), k.RemainCredit
	FROM k
	LEFT JOIN dbo.RecivePayment rp ON rp.RecivePayment_ID = k.RecivePaymentID
	LEFT JOIN dbo.Customer c ON c.Customer_ID = k.CustomerID
	WHERE @type IS NULL OR k.Kind = @type;
	SELECT [radif], [GiftCardID], [Serial], [giftCardAmount], [ExpireDate], [RecivePayment_ID], [RecivePayment_FishID], [remainCreditDays], [creditType], [CustomerID], [customerName], [Customer_Mobile], [amount_estefadeShode], [remainCredit] FROM @Result ORDER BY [radif];
END
GO

-- The journal summed an account of one level (ucGroupedDocumentRozname: @mylevel 1 kol, the first
-- 3 digits; 2 moein, 5; 3 tafzili, 10) under @mycoding, between two dates: debtor and creditor of
-- the live documents' lines in base currency. @myuserID is the caller's user and filters nothing.
CREATE OR ALTER PROCEDURE dbo.usp_GroupedRoznameReport
	@mylevel INT,
	@mycoding VARCHAR(18),
	@myuserID INT,
	@myFromDate DATETIME,
	@myEndDate DATETIME
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[radif] BIGINT NULL,
		[Coding_Title] NVARCHAR(MAX) NULL,
		[coding] VARCHAR(18) NULL,
		[sumbedtor] MONEY NULL,
		[sumcreditor] MONEY NULL
	);
	WITH lines AS (
		SELECT LEFT(CAST(dd.AccountingDocDetail_Coding AS VARCHAR(20)), CASE @mylevel WHEN 1 THEN 3 WHEN 2 THEN 5 ELSE 10 END) AS Code,
			ISNULL(dd.AccountingDocDetail_DebtorAmount, 0) * CASE WHEN dd.AccountingDocDetail_CurrencyID > 1 THEN ISNULL(dd.AccountingDocDetail_CurrencyPrice, 1) ELSE 1 END AS Debtor,
			ISNULL(dd.AccountingDocDetail_CreditorAmount, 0) * CASE WHEN dd.AccountingDocDetail_CurrencyID > 1 THEN ISNULL(dd.AccountingDocDetail_CurrencyPrice, 1) ELSE 1 END AS Creditor
		FROM dbo.AccountingDocDetail dd
		INNER JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = dd.AccountingDocDetail_AccDocumentID
		WHERE ISNULL(d.AccountingDocument_Recycle, 0) = 0
			AND (@myFromDate IS NULL OR d.AccountingDocument_DateDoc >= @myFromDate)
			AND (@myEndDate IS NULL OR d.AccountingDocument_DateDoc <= @myEndDate)
			AND (ISNULL(@mycoding, '') = '' OR CAST(dd.AccountingDocDetail_Coding AS VARCHAR(20)) LIKE @mycoding + '%')
	)
	INSERT INTO @Result ([radif], [Coding_Title], [coding], [sumbedtor], [sumcreditor])
	SELECT ROW_NUMBER() OVER (ORDER BY l.Code), MAX(c.Coding_Title), l.Code, SUM(l.Debtor), SUM(l.Creditor)
	FROM lines l
	LEFT JOIN dbo.Coding c ON CAST(c.Coding_Coding AS VARCHAR(20)) = l.Code AND ISNULL(c.Coding_Recycle, 0) = 0
	GROUP BY l.Code;
	SELECT [radif], [Coding_Title], [coding], [sumbedtor], [sumcreditor] FROM @Result ORDER BY [radif];
END
GO

-- The order point report (Get_OrderPointWithStoreGroup) a product and store group: the
-- stock of the group's stores from the invoices (dbo.StockMoves, mojodiHesabdari) and from the
-- storage slips (dbo.HavaleStockMoves, mojodiAnbardari), the stores' minimum order points, and
-- what is needed to reach the minimum and the product's maximum order point on either side.
CREATE OR ALTER PROCEDURE dbo.usp_orderPointProducts_withStoreGroup
	@myproductCode BIGINT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[neddedAnbardariMin] INT NULL,
		[neededAnbardariMax] DECIMAL(18,2) NULL,
		[Product_MaxOrderPoint] FLOAT NULL,
		[Product_Name] NVARCHAR(MAX) NULL,
		[OrderPoint_MinPoint] MONEY NULL,
		[needed2] DECIMAL(18,2) NULL,
		[needed1] INT NULL,
		[mojodiHesabdari] INT NULL,
		[mojodiAnbardari] INT NULL,
		[GroupNumber] NVARCHAR(MAX) NULL,
		[Product_Code] BIGINT NULL
	);
	WITH acc AS (
		SELECT m.FactorDetail_ProductID AS ProductID, s.Storage_GroupNumber AS GroupNumber, SUM(m.Qty) AS Qty
		FROM dbo.StockMoves() m INNER JOIN dbo.Storage s ON s.Storage_ID = m.StoreID
		GROUP BY m.FactorDetail_ProductID, s.Storage_GroupNumber
	), wh AS (
		SELECT m.HavaleDetail_ProductID AS ProductID, s.Storage_GroupNumber AS GroupNumber, SUM(m.Qty) AS Qty
		FROM dbo.HavaleStockMoves() m INNER JOIN dbo.Storage s ON s.Storage_ID = m.StoreID
		GROUP BY m.HavaleDetail_ProductID, s.Storage_GroupNumber
	), op AS (
		SELECT o.OrderPoint_ProductID AS ProductID, s.Storage_GroupNumber AS GroupNumber, SUM(o.OrderPoint_MinPoint) AS MinPoint
		FROM dbo.OrderPoint o INNER JOIN dbo.Storage s ON s.Storage_ID = o.OrderPoint_StoreID
		GROUP BY o.OrderPoint_ProductID, s.Storage_GroupNumber
	)
	INSERT INTO @Result ([neddedAnbardariMin], [neededAnbardariMax], [Product_MaxOrderPoint], [Product_Name], [OrderPoint_MinPoint], [needed2], [needed1], [mojodiHesabdari], [mojodiAnbardari], [GroupNumber], [Product_Code])
	SELECT CAST(ISNULL(op.MinPoint, 0) - ISNULL(wh.Qty, 0) AS INT), ISNULL(p.Product_MaxOrderPoint, 0) - ISNULL(wh.Qty, 0), p.Product_MaxOrderPoint,
		p.Product_Name, op.MinPoint, ISNULL(p.Product_MaxOrderPoint, 0) - ISNULL(acc.Qty, 0), CAST(ISNULL(op.MinPoint, 0) - ISNULL(acc.Qty, 0) AS INT),
		CAST(acc.Qty AS INT), CAST(wh.Qty AS INT), CAST(op.GroupNumber AS NVARCHAR(MAX)), p.Product_Code
	FROM op
	INNER JOIN dbo.Product p ON p.Product_ID = op.ProductID AND ISNULL(p.Product_Recycle, 0) = 0
	LEFT JOIN acc ON acc.ProductID = op.ProductID AND acc.GroupNumber = op.GroupNumber
	LEFT JOIN wh ON wh.ProductID = op.ProductID AND wh.GroupNumber = op.GroupNumber
	WHERE @myproductCode IS NULL OR p.Product_Code = @myproductCode;
	SELECT [neddedAnbardariMin], [neededAnbardariMax], [Product_MaxOrderPoint], [Product_Name], [OrderPoint_MinPoint], [needed2], [needed1], [mojodiHesabdari], [mojodiAnbardari], [GroupNumber], [Product_Code] FROM @Result ORDER BY [neddedAnbardariMin] DESC;
END
GO

-- The order tracing report (SearchOrderTrace): the live pre-invoices registered between two
-- dates (by @UserID, all users when null) with who registered, confirmed, finalized or failed
-- them and when, the invoice made from them (number, date, amount, clearing date), its storage
-- slip and the person's balance. @Mode is the report's view (0) and filters nothing.
CREATE OR ALTER PROCEDURE dbo.Usp_OrderTracing
	@StartDate DATETIME,
	@EndDate DATETIME,
	@UserID INT,
	@Mode INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[BuyRegister] NVARCHAR(MAX) NULL,
		[Factor_ClearingDate] DATETIME NULL,
		[FactorPrice] MONEY NULL,
		[ConfirmDate] DATETIME NULL,
		[registerDate] DATETIME NULL,
		[factorId] INT NULL,
		[PishFactorStatus] INT NULL,
		[RegisterhavaleDate] DATETIME NULL,
		[PishFactorID] INT NOT NULL,
		[CustomerCode] BIGINT NULL,
		[CustomerID] INT NOT NULL,
		[FailedVerifiedUserID] INT NULL,
		[FailedVerifiedName] NVARCHAR(MAX) NULL,
		[UserDefiniteID] INT NULL,
		[UserConfirmID] INT NULL,
		[Havale_USID] INT NULL,
		[PishfactorReferID] INT NULL,
		[Remain] MONEY NULL,
		[FailedVerifiedDate] DATETIME NULL,
		[pishFactorNumber] MONEY NULL,
		[DefiniteDate] DATETIME NULL,
		[HavaleUserName] NVARCHAR(MAX) NULL,
		[Factor_FactorNum] MONEY NULL,
		[ConfirmName] NVARCHAR(MAX) NULL,
		[Havale_FishID] MONEY NULL,
		[definateName] NVARCHAR(MAX) NULL,
		[CustomerName] NVARCHAR(MAX) NULL,
		[FactorDate] DATETIME NULL
	);
	INSERT INTO @Result ([BuyRegister], [Factor_ClearingDate], [FactorPrice], [ConfirmDate], [registerDate], [factorId], [PishFactorStatus], [RegisterhavaleDate], [PishFactorID], [CustomerCode], [CustomerID], [FailedVerifiedUserID], [FailedVerifiedName], [UserDefiniteID], [UserConfirmID], [Havale_USID], [PishfactorReferID], [Remain], [FailedVerifiedDate], [pishFactorNumber], [DefiniteDate], [HavaleUserName], [Factor_FactorNum], [ConfirmName], [Havale_FishID], [definateName], [CustomerName], [FactorDate])
	SELECT ur.Users_Name + ' ' + ur.Users_Family, f.Factor_ClearingDate, f.Factor_TotalAmount, p.PishFactor_VerifiedDate, p.PishFactor_DateSet, f.Factor_ID,
		p.PishFactor_Status, h.Havale_DateSet, p.PishFactor_ID, c.Customer_CustomerCode, c.Customer_ID, p.PishFactor_FailedVerifiedUserID,
		uf.Users_Name + ' ' + uf.Users_Family, p.PishFactor_UserDefiniteID, p.PishFactor_UserConfirmID, h.Havale_USID, p.PishFactor_ReferID, c.Customer_Remained,
		p.PishFactor_FailedVerifiedDate, p.PishFactor_FactorNum, p.PishFactor_ConfirmedDate, uh.Users_Name + ' ' + uh.Users_Family, f.Factor_FactorNum,
		uc.Users_Name + ' ' + uc.Users_Family, h.Havale_FishID, ud.Users_Name + ' ' + ud.Users_Family, c.Customer_Name + ' ' + c.Customer_family, f.Factor_FactorDate
	FROM dbo.PishFactor p
	INNER JOIN dbo.Customer c ON c.Customer_ID = p.PishFactor_CustomerID
	LEFT JOIN dbo.Factor f ON f.Factor_ID = p.PishFactor_FactorID AND ISNULL(f.Factor_Recycle, 0) = 0
	LEFT JOIN dbo.Havale h ON h.Havale_ID = f.Factor_HavaleID AND ISNULL(h.Havale_Recycle, 0) = 0
	LEFT JOIN dbo.[User] ur ON ur.Users_ID = p.PishFactor_USID
	LEFT JOIN dbo.[User] uc ON uc.Users_ID = p.PishFactor_UserConfirmID
	LEFT JOIN dbo.[User] ud ON ud.Users_ID = p.PishFactor_UserDefiniteID
	LEFT JOIN dbo.[User] uf ON uf.Users_ID = p.PishFactor_FailedVerifiedUserID
	LEFT JOIN dbo.[User] uh ON uh.Users_ID = h.Havale_USID
	WHERE ISNULL(p.PishFactor_Recycle, 0) = 0
		AND (@UserID IS NULL OR p.PishFactor_USID = @UserID)
		AND (@StartDate IS NULL OR p.PishFactor_DateSet >= @StartDate)
		AND (@EndDate IS NULL OR p.PishFactor_DateSet <= @EndDate);
	SELECT [BuyRegister], [Factor_ClearingDate], [FactorPrice], [ConfirmDate], [registerDate], [factorId], [PishFactorStatus], [RegisterhavaleDate], [PishFactorID], [CustomerCode], [CustomerID], [FailedVerifiedUserID], [FailedVerifiedName], [UserDefiniteID], [UserConfirmID], [Havale_USID], [PishfactorReferID], [Remain], [FailedVerifiedDate], [pishFactorNumber], [DefiniteDate], [HavaleUserName], [Factor_FactorNum], [ConfirmName], [Havale_FishID], [definateName], [CustomerName], [FactorDate] FROM @Result ORDER BY [registerDate] DESC;
END
GO

-- The profit a product between two dates (product profit report): the live invoices' line
-- amounts in base currency of buys (refer 1), sales (2), returns from sale (32) and returns of
-- buys (31), the production documents' produced (TypeContent 1) and consumed (3) amounts, the
-- count sold, the stock's value at the end date's weighted average buy fee
-- (dbo.ProductRemainAvgFee), and the profit: net sales less the net count sold at that fee.
CREATE OR ALTER PROCEDURE dbo.usp_ProductProfits
	@startDate DATE,
	@endDate DATE
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[tolid] DECIMAL(18,2) NULL,
		[Sell_sumPrice] DECIMAL(18,2) NULL,
		[ret_Buy_sumPrice] DECIMAL(18,2) NULL,
		[returnSell_sumPrice] DECIMAL(18,2) NULL,
		[profit] DECIMAL(18,2) NULL,
		[masraf] DECIMAL(18,2) NULL,
		[count1] DECIMAL(18,2) NULL,
		[Buy_sumPrice] DECIMAL(18,2) NULL,
		[arzeshkala] DECIMAL(18,2) NULL,
		[Product_Name] NVARCHAR(MAX) NULL,
		[Product_Code] BIGINT NULL
	);
	WITH inv AS (
		SELECT fd.FactorDetail_ProductID AS ProductID, f.Factor_ReferID,
			SUM(ISNULL(fd.FactorDetail_TotalAmount, 0) * CASE WHEN fd.FactorDetail_CurrencyID > 1 THEN ISNULL(fd.FactorDetail_CurrencyPrice, 1) ELSE 1 END) AS Amount,
			SUM(ISNULL(fd.FactorDetail_Count, 0)) AS Qty
		FROM dbo.FactorDetail fd
		INNER JOIN dbo.Factor f ON f.Factor_ID = fd.FactorDetail_FactorID
		WHERE ISNULL(f.Factor_Recycle, 0) = 0 AND f.Factor_ReferID IN (1, 2, 31, 32)
			AND (@startDate IS NULL OR CAST(f.Factor_FactorDate AS DATE) >= @startDate)
			AND (@endDate IS NULL OR CAST(f.Factor_FactorDate AS DATE) <= @endDate)
		GROUP BY fd.FactorDetail_ProductID, f.Factor_ReferID
	), prd AS (
		SELECT pd.ProduceDocDetail_ProductOrCustomerID AS ProductID,
			SUM(CASE WHEN pd.ProduceDocDetail_TypeContent = 1 THEN ISNULL(pd.ProduceDocDetail_Amount, 0) ELSE 0 END) AS Tolid,
			SUM(CASE WHEN pd.ProduceDocDetail_TypeContent = 3 THEN ISNULL(pd.ProduceDocDetail_Amount, 0) ELSE 0 END) AS Masraf
		FROM dbo.ProduceDocDetail pd
		INNER JOIN dbo.ProduceDocHeader ph ON ph.ProduceDocHeader_ID = pd.ProduceDocDetail_DocHeaderId
		WHERE ISNULL(ph.ProduceDocHeader_Recycle, 0) = 0 AND ISNULL(pd.ProduceDocDetail_Recycle, 0) = 0 AND pd.ProduceDocDetail_TypeContent IN (1, 3)
			AND (@startDate IS NULL OR CAST(pd.ProduceDocDetail_Date AS DATE) >= @startDate)
			AND (@endDate IS NULL OR CAST(pd.ProduceDocDetail_Date AS DATE) <= @endDate)
		GROUP BY pd.ProduceDocDetail_ProductOrCustomerID
	), agg AS (
		SELECT i.ProductID,
			SUM(CASE WHEN i.Factor_ReferID = 1 THEN i.Amount END) AS Buy, SUM(CASE WHEN i.Factor_ReferID = 2 THEN i.Amount END) AS Sell,
			SUM(CASE WHEN i.Factor_ReferID = 32 THEN i.Amount END) AS RetSell, SUM(CASE WHEN i.Factor_ReferID = 31 THEN i.Amount END) AS RetBuy,
			SUM(CASE WHEN i.Factor_ReferID = 2 THEN i.Qty END) AS SoldQty, SUM(CASE WHEN i.Factor_ReferID = 32 THEN i.Qty END) AS ReturnedQty
		FROM inv i
		GROUP BY i.ProductID
	)
	INSERT INTO @Result ([tolid], [Sell_sumPrice], [ret_Buy_sumPrice], [returnSell_sumPrice], [profit], [masraf], [count1], [Buy_sumPrice], [arzeshkala], [Product_Name], [Product_Code])
	SELECT prd.Tolid, a.Sell, a.RetBuy, a.RetSell,
		ISNULL(a.Sell, 0) - ISNULL(a.RetSell, 0) - (ISNULL(a.SoldQty, 0) - ISNULL(a.ReturnedQty, 0)) * ISNULL(av.AvgFee, 0),
		prd.Masraf, a.SoldQty, a.Buy, av.Remain * av.AvgFee, p.Product_Name, p.Product_Code
	FROM dbo.Product p
	LEFT JOIN agg a ON a.ProductID = p.Product_ID
	LEFT JOIN prd ON prd.ProductID = p.Product_ID
	LEFT JOIN dbo.ProductRemainAvgFee(@endDate, NULL) av ON av.FactorDetail_ProductID = p.Product_ID
	WHERE ISNULL(p.Product_Recycle, 0) = 0 AND (a.ProductID IS NOT NULL OR prd.ProductID IS NOT NULL OR av.FactorDetail_ProductID IS NOT NULL);
	SELECT [tolid], [Sell_sumPrice], [ret_Buy_sumPrice], [returnSell_sumPrice], [profit], [masraf], [count1], [Buy_sumPrice], [arzeshkala], [Product_Name], [Product_Code] FROM @Result ORDER BY [Product_Code];
END
GO

-- The live products with their ten description fields (ProductDescription), numbered by code.
CREATE OR ALTER PROCEDURE dbo.usp_ProductProperty
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[ProductDescription_Desc10] NVARCHAR(MAX) NULL,
		[ProductDescription_Desc9] NVARCHAR(MAX) NULL,
		[ProductDescription_Desc8] NVARCHAR(MAX) NULL,
		[ProductDescription_Desc7] NVARCHAR(MAX) NULL,
		[ProductDescription_Desc6] NVARCHAR(MAX) NULL,
		[ProductDescription_Desc5] NVARCHAR(MAX) NULL,
		[ProductDescription_Desc4] NVARCHAR(MAX) NULL,
		[ProductDescription_Desc3] NVARCHAR(MAX) NULL,
		[ProductDescription_Desc2] NVARCHAR(MAX) NULL,
		[ProductDescription_Desc1] NVARCHAR(MAX) NULL,
		[Product_PrimerySerial] NVARCHAR(MAX) NULL,
		[Product_Code] BIGINT NULL,
		[Product_Name] NVARCHAR(MAX) NULL,
		[Product_ID] INT NULL,
		[radif] BIGINT NULL
	);
	INSERT INTO @Result ([ProductDescription_Desc10], [ProductDescription_Desc9], [ProductDescription_Desc8], [ProductDescription_Desc7], [ProductDescription_Desc6], [ProductDescription_Desc5], [ProductDescription_Desc4], [ProductDescription_Desc3], [ProductDescription_Desc2], [ProductDescription_Desc1], [Product_PrimerySerial], [Product_Code], [Product_Name], [Product_ID], [radif])
	SELECT d.ProductDescription_Desc10, d.ProductDescription_Desc9, d.ProductDescription_Desc8, d.ProductDescription_Desc7, d.ProductDescription_Desc6,
		d.ProductDescription_Desc5, d.ProductDescription_Desc4, d.ProductDescription_Desc3, d.ProductDescription_Desc2, d.ProductDescription_Desc1,
		p.Product_PrimerySerial, p.Product_Code, p.Product_Name, p.Product_ID, ROW_NUMBER() OVER (ORDER BY p.Product_Code, p.Product_ID)
	FROM dbo.Product p
	LEFT JOIN dbo.ProductDescription d ON d.ProductDescription_ProductID = p.Product_ID
	WHERE ISNULL(p.Product_Recycle, 0) = 0;
	SELECT [ProductDescription_Desc10], [ProductDescription_Desc9], [ProductDescription_Desc8], [ProductDescription_Desc7], [ProductDescription_Desc6], [ProductDescription_Desc5], [ProductDescription_Desc4], [ProductDescription_Desc3], [ProductDescription_Desc2], [ProductDescription_Desc1], [Product_PrimerySerial], [Product_Code], [Product_Name], [Product_ID], [radif] FROM @Result ORDER BY [radif];
END
GO

-- The serials of a product in stock: live serials recorded more often coming in (refer 1 buy,
-- 32 return from sale, 34 storage entry, 48 production; the rule GetProductProfit counts) than
-- going out.
CREATE OR ALTER PROCEDURE dbo.usp_ProductSerial_amar_Mojod
	@MyproductID BIGINT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[ProductSerial_Serial] NVARCHAR(MAX) NULL,
		[ProductSerial_ProductID] INT NULL
	);
	INSERT INTO @Result ([ProductSerial_Serial], [ProductSerial_ProductID])
	SELECT ps.ProductSerial_Serial, ps.ProductSerial_ProductID
	FROM dbo.ProductSerial ps
	WHERE ISNULL(ps.ProductSerial_Recycle, 0) = 0 AND ps.ProductSerial_ProductID = @MyproductID
	GROUP BY ps.ProductSerial_ProductID, ps.ProductSerial_Serial
	HAVING SUM(CASE WHEN ps.ProductSerial_ReferID IN (1, 32, 34, 48) THEN 1 ELSE -1 END) > 0;
	SELECT [ProductSerial_Serial], [ProductSerial_ProductID] FROM @Result ORDER BY [ProductSerial_Serial];
END
GO

-- The packing movements of the live invoices' lines between two dates: a line's rolls coming in
-- (PackingDetail_Refer 1) or going out (2) with their length, and the line's own count on the
-- same side.
CREATE OR ALTER FUNCTION dbo.PackingMoves(@myStartDate DATE, @myEndDate DATE)
RETURNS TABLE
AS
RETURN
	SELECT pk.PackingDetail_ProductID, pk.PackingDetail_StoreID, pk.PackingDetail_Refer, f.Factor_ID, f.Factor_FactorDate, f.Factor_FactorNum, f.Factor_ReferID,
		fd.FactorDetail_ID, COUNT(*) AS Rolls, SUM(pk.PackingDetail_Metrazh) AS Metrazh, MAX(ISNULL(fd.FactorDetail_Count, 0)) AS LineCount
	FROM dbo.PackingDetail pk
	INNER JOIN dbo.FactorDetail fd ON fd.FactorDetail_ID = pk.PackingDetail_FactorDetailID
	INNER JOIN dbo.Factor f ON f.Factor_ID = fd.FactorDetail_FactorID
	WHERE ISNULL(pk.PackingDetail_Recycle, 0) = 0 AND ISNULL(f.Factor_Recycle, 0) = 0 AND pk.PackingDetail_Refer IN (1, 2)
		AND (@myStartDate IS NULL OR CAST(f.Factor_FactorDate AS DATE) >= @myStartDate)
		AND (@myEndDate IS NULL OR CAST(f.Factor_FactorDate AS DATE) <= @myEndDate)
	GROUP BY pk.PackingDetail_ProductID, pk.PackingDetail_StoreID, pk.PackingDetail_Refer, f.Factor_ID, f.Factor_FactorDate, f.Factor_FactorNum,
		f.Factor_ReferID, fd.FactorDetail_ID;
GO

-- The packed products' flow between two dates (ucProductFlowAnbardari): rolls, length and line
-- count in and out (dbo.PackingMoves) and what remains, a product.
CREATE OR ALTER PROCEDURE dbo.usp_ProductCirculate_in_Storage_Header
	@myStartDate DATE,
	@myEndDate DATE
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[radif] BIGINT NULL,
		[product_name] NVARCHAR(MAX) NULL,
		[product_ID] INT NOT NULL,
		[product_code] BIGINT NULL,
		[Enter_cnt] INT NULL,
		[Enter_PackingDetailCount] FLOAT NULL,
		[Enter_FactorDetailCount] MONEY NULL,
		[Exit_cnt] INT NULL,
		[Exit_PackingDetailCount] FLOAT NULL,
		[Exit_FactorDetailCount] MONEY NULL,
		[remaiv_count] INT NULL,
		[remain_PackingDetailCount] FLOAT NULL,
		[remain_FactorDetail_count] MONEY NULL
	);
	INSERT INTO @Result ([radif], [product_name], [product_ID], [product_code], [Enter_cnt], [Enter_PackingDetailCount], [Enter_FactorDetailCount], [Exit_cnt], [Exit_PackingDetailCount], [Exit_FactorDetailCount], [remaiv_count], [remain_PackingDetailCount], [remain_FactorDetail_count])
	SELECT ROW_NUMBER() OVER (ORDER BY p.Product_Code), p.Product_Name, p.Product_ID, p.Product_Code,
		SUM(CASE WHEN m.PackingDetail_Refer = 1 THEN m.Rolls ELSE 0 END), SUM(CASE WHEN m.PackingDetail_Refer = 1 THEN m.Metrazh ELSE 0 END),
		SUM(CASE WHEN m.PackingDetail_Refer = 1 THEN m.LineCount ELSE 0 END),
		SUM(CASE WHEN m.PackingDetail_Refer = 2 THEN m.Rolls ELSE 0 END), SUM(CASE WHEN m.PackingDetail_Refer = 2 THEN m.Metrazh ELSE 0 END),
		SUM(CASE WHEN m.PackingDetail_Refer = 2 THEN m.LineCount ELSE 0 END),
		SUM(CASE WHEN m.PackingDetail_Refer = 1 THEN m.Rolls ELSE -m.Rolls END), SUM(CASE WHEN m.PackingDetail_Refer = 1 THEN m.Metrazh ELSE -m.Metrazh END),
		SUM(CASE WHEN m.PackingDetail_Refer = 1 THEN m.LineCount ELSE -m.LineCount END)
	FROM dbo.PackingMoves(@myStartDate, @myEndDate) m
	INNER JOIN dbo.Product p ON p.Product_ID = m.PackingDetail_ProductID
	GROUP BY p.Product_ID, p.Product_Name, p.Product_Code;
	SELECT [radif], [product_name], [product_ID], [product_code], [Enter_cnt], [Enter_PackingDetailCount], [Enter_FactorDetailCount], [Exit_cnt], [Exit_PackingDetailCount], [Exit_FactorDetailCount], [remaiv_count], [remain_PackingDetailCount], [remain_FactorDetail_count] FROM @Result ORDER BY [radif];
END
GO

-- One product's packing cardex between two dates (GetProductCardexPacking): each invoice line's
-- rolls, length and count in or out in its store (dbo.PackingMoves) with the running remains,
-- in date order.
CREATE OR ALTER PROCEDURE dbo.usp_ProductKardex_Packing
	@myStartdate DATE,
	@myEndDate DATE,
	@MyProductID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[radif] BIGINT NULL,
		[Factor_FactorDate] DATETIME NULL,
		[Factor_FactorNum] MONEY NULL,
		[Factor_ReferID] INT NULL,
		[product_name] NVARCHAR(MAX) NULL,
		[product_ID] INT NOT NULL,
		[product_code] BIGINT NULL,
		[Storage_id] INT NOT NULL,
		[storage_name] NVARCHAR(MAX) NULL,
		[Enter_cnt] INT NULL,
		[Enter_PackingDetailCount] FLOAT NULL,
		[Enter_FactorDetailCount] MONEY NULL,
		[Exit_cnt] INT NULL,
		[Exit_PackingDetailCount] FLOAT NULL,
		[Exit_FactorDetailCount] MONEY NULL,
		[remain_cnt] INT NULL,
		[remain_PackingDetailCount] FLOAT NULL,
		[remain_FactorDetailCount] MONEY NULL
	);
	INSERT INTO @Result ([radif], [Factor_FactorDate], [Factor_FactorNum], [Factor_ReferID], [product_name], [product_ID], [product_code], [Storage_id], [storage_name], [Enter_cnt], [Enter_PackingDetailCount], [Enter_FactorDetailCount], [Exit_cnt], [Exit_PackingDetailCount], [Exit_FactorDetailCount], [remain_cnt], [remain_PackingDetailCount], [remain_FactorDetailCount])
	SELECT ROW_NUMBER() OVER (ORDER BY m.Factor_FactorDate, m.Factor_FactorNum, m.FactorDetail_ID, m.PackingDetail_Refer), m.Factor_FactorDate,
		m.Factor_FactorNum, m.Factor_ReferID, p.Product_Name, p.Product_ID, p.Product_Code, m.PackingDetail_StoreID, s.Storage_Name,
		CASE WHEN m.PackingDetail_Refer = 1 THEN m.Rolls ELSE 0 END, CASE WHEN m.PackingDetail_Refer = 1 THEN m.Metrazh ELSE 0 END,
		CASE WHEN m.PackingDetail_Refer = 1 THEN m.LineCount ELSE 0 END,
		CASE WHEN m.PackingDetail_Refer = 2 THEN m.Rolls ELSE 0 END, CASE WHEN m.PackingDetail_Refer = 2 THEN m.Metrazh ELSE 0 END,
		CASE WHEN m.PackingDetail_Refer = 2 THEN m.LineCount ELSE 0 END,
		SUM(CASE WHEN m.PackingDetail_Refer = 1 THEN m.Rolls ELSE -m.Rolls END) OVER (ORDER BY m.Factor_FactorDate, m.Factor_FactorNum, m.FactorDetail_ID,
			m.PackingDetail_Refer ROWS UNBOUNDED PRECEDING),
		SUM(CASE WHEN m.PackingDetail_Refer = 1 THEN m.Metrazh ELSE -m.Metrazh END) OVER (ORDER BY m.Factor_FactorDate, m.Factor_FactorNum, m.FactorDetail_ID,
			m.PackingDetail_Refer ROWS UNBOUNDED PRECEDING),
		SUM(CASE WHEN m.PackingDetail_Refer = 1 THEN m.LineCount ELSE -m.LineCount END) OVER (ORDER BY m.Factor_FactorDate, m.Factor_FactorNum, m.FactorDetail_ID,
			m.PackingDetail_Refer ROWS UNBOUNDED PRECEDING)
	FROM dbo.PackingMoves(@myStartdate, @myEndDate) m
	INNER JOIN dbo.Product p ON p.Product_ID = m.PackingDetail_ProductID
	INNER JOIN dbo.Storage s ON s.Storage_ID = m.PackingDetail_StoreID
	WHERE m.PackingDetail_ProductID = @MyProductID;
	SELECT [radif], [Factor_FactorDate], [Factor_FactorNum], [Factor_ReferID], [product_name], [product_ID], [product_code], [Storage_id], [storage_name], [Enter_cnt], [Enter_PackingDetailCount], [Enter_FactorDetailCount], [Exit_cnt], [Exit_PackingDetailCount], [Exit_FactorDetailCount], [remain_cnt], [remain_PackingDetailCount], [remain_FactorDetailCount] FROM @Result ORDER BY [radif];
END
GO

-- The costs chart (UcCostsChart): the balance (debtor less creditor in base currency) of the live
-- documents' lines between two dates under @mycoding, summed an account of one level (@mylevel 1
-- group, the first digit; 2 kol, 3 digits; 3 moein, 5; 4 tafzili, 10).
CREATE OR ALTER PROCEDURE dbo.usp_Remain_coding_grouped
	@mylevel INT,
	@mystartDate DATE,
	@myendDate DATE,
	@mycoding VARCHAR(18)
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Coding_Title] NVARCHAR(MAX) NULL,
		[remain] FLOAT NULL,
		[coding] VARCHAR(18) NULL
	);
	WITH lines AS (
		SELECT LEFT(CAST(dd.AccountingDocDetail_Coding AS VARCHAR(20)), CASE @mylevel WHEN 1 THEN 1 WHEN 2 THEN 3 WHEN 3 THEN 5 ELSE 10 END) AS Code,
			(ISNULL(dd.AccountingDocDetail_DebtorAmount, 0) - ISNULL(dd.AccountingDocDetail_CreditorAmount, 0))
				* CASE WHEN dd.AccountingDocDetail_CurrencyID > 1 THEN ISNULL(dd.AccountingDocDetail_CurrencyPrice, 1) ELSE 1 END AS Remain
		FROM dbo.AccountingDocDetail dd
		INNER JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = dd.AccountingDocDetail_AccDocumentID
		WHERE ISNULL(d.AccountingDocument_Recycle, 0) = 0
			AND (@mystartDate IS NULL OR CAST(d.AccountingDocument_DateDoc AS DATE) >= @mystartDate)
			AND (@myendDate IS NULL OR CAST(d.AccountingDocument_DateDoc AS DATE) <= @myendDate)
			AND (ISNULL(@mycoding, '') = '' OR CAST(dd.AccountingDocDetail_Coding AS VARCHAR(20)) LIKE @mycoding + '%')
	)
	INSERT INTO @Result ([Coding_Title], [remain], [coding])
	SELECT MAX(c.Coding_Title), CAST(SUM(l.Remain) AS FLOAT), l.Code
	FROM lines l
	LEFT JOIN dbo.Coding c ON CAST(c.Coding_Coding AS VARCHAR(20)) = l.Code AND ISNULL(c.Coding_Recycle, 0) = 0
	GROUP BY l.Code;
	SELECT [Coding_Title], [remain], [coding] FROM @Result ORDER BY [remain] DESC;
END
GO

-- The accounting documents edited or deleted (recycled) that the edit report
-- (GetReportEditDocument) filters: user, dates, numbers, times and a line's person; numbered by
-- when they were recycled.
CREATE OR ALTER FUNCTION dbo.EditAllDocumentRows(@myUsers INT, @myCustomerID INT, @myFromDate DATE, @myToDate DATE, @myFromNumber INT, @myToNumber INT,
	@myFromtime TIME, @myToTime TIME)
RETURNS TABLE
AS
RETURN
	SELECT d.*, ROW_NUMBER() OVER (ORDER BY d.AccountingDocument_RecycleDateSet DESC, d.AccountingDocument_ID DESC) AS RowNum
	FROM dbo.AccountingDocument d
	WHERE d.AccountingDocument_Recycle = 1
		AND (@myUsers IS NULL OR d.AccountingDocument_USID = @myUsers)
		AND (@myFromDate IS NULL OR CAST(d.AccountingDocument_DateDoc AS DATE) >= @myFromDate)
		AND (@myToDate IS NULL OR CAST(d.AccountingDocument_DateDoc AS DATE) <= @myToDate)
		AND (@myFromNumber IS NULL OR d.AccountingDocument_Number >= @myFromNumber)
		AND (@myToNumber IS NULL OR d.AccountingDocument_Number <= @myToNumber)
		AND (@myFromtime IS NULL OR CAST(d.AccountingDocument_DateSet AS TIME) >= @myFromtime)
		AND (@myToTime IS NULL OR CAST(d.AccountingDocument_DateSet AS TIME) <= @myToTime)
		AND (@myCustomerID IS NULL OR EXISTS (SELECT 1 FROM dbo.AccountingDocDetail dd
			WHERE dd.AccountingDocDetail_AccDocumentID = d.AccountingDocument_ID AND dd.AccountingDocDetail_Customer_ID = @myCustomerID));
GO

-- One page of the edited or deleted documents of dbo.EditAllDocumentRows.
CREATE OR ALTER PROCEDURE dbo.usp_ReportEditAllDocument
	@myUSID INT,
	@myUsers INT,
	@myCustomerID INT,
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
		[AccountingDocument_ID] INT NOT NULL,
		[AccountingDocument_ReferID] INT NULL,
		[AccountingDocument_USID] INT NULL,
		[AccountingDocument_DateDoc] DATETIME NULL,
		[AccountingDocument_Description] NVARCHAR(MAX) NULL,
		[AccountingDocument_IDCode] MONEY NULL,
		[AccountingDocument_RecycleID] INT NULL,
		[AccountingDocument_RecycleUSID] INT NULL,
		[AccountingDocument_DateSet] DATETIME NULL,
		[AccountingDocument_RecycleDateSet] DATETIME NULL
	);
	INSERT INTO @Result ([RowNum], [AccountingDocument_ID], [AccountingDocument_ReferID], [AccountingDocument_USID], [AccountingDocument_DateDoc], [AccountingDocument_Description], [AccountingDocument_IDCode], [AccountingDocument_RecycleID], [AccountingDocument_RecycleUSID], [AccountingDocument_DateSet], [AccountingDocument_RecycleDateSet])
	SELECT x.RowNum, x.AccountingDocument_ID, x.AccountingDocument_ReferID, x.AccountingDocument_USID, x.AccountingDocument_DateDoc,
		x.AccountingDocument_Description, x.AccountingDocument_IDCode, x.AccountingDocument_RecycleID, x.AccountingDocument_RecycleUSID,
		x.AccountingDocument_DateSet, x.AccountingDocument_RecycleDateSet
	FROM dbo.EditAllDocumentRows(@myUsers, @myCustomerID, @myFromDate, @myToDate, @myFromNumber, @myToNumber, @myFromtime, @myToTime) x
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR x.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [RowNum], [AccountingDocument_ID], [AccountingDocument_ReferID], [AccountingDocument_USID], [AccountingDocument_DateDoc], [AccountingDocument_Description], [AccountingDocument_IDCode], [AccountingDocument_RecycleID], [AccountingDocument_RecycleUSID], [AccountingDocument_DateSet], [AccountingDocument_RecycleDateSet] FROM @Result ORDER BY [RowNum];
END
GO

-- How many edited or deleted documents dbo.EditAllDocumentRows holds (with the person filter).
CREATE OR ALTER PROCEDURE dbo.usp_ReportEditAllDocumentRowCount
	@myUSID INT,
	@myUsers INT,
	@myCustomerID INT,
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
	SELECT COUNT(*) FROM dbo.EditAllDocumentRows(@myUsers, @myCustomerID, @myFromDate, @myToDate, @myFromNumber, @myToNumber, @myFromtime, @myToTime) x;
	SELECT [CountAllRow] FROM @Result;
END
GO

-- The sale tracing report (SaleTraceManager): the live pre-invoices registered between two
-- dates (by @UserID, all users when null) with the seller, who confirmed, finalized or failed
-- them and when, the invoice made from them, its storage slip and the person's balance. @Mode is
-- the report's view and filters nothing.
CREATE OR ALTER PROCEDURE dbo.USP_SaleTracing
	@StartDate DATETIME,
	@EndDate DATETIME,
	@UserID INT,
	@Mode INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[PishFactorID] INT NOT NULL,
		[PishFactor_USID] INT NULL,
		[Seller] NVARCHAR(MAX) NULL,
		[registerDate] DATETIME NULL,
		[UserConfirmID] INT NULL,
		[ConfirmName] NVARCHAR(MAX) NULL,
		[ConfirmDate] DATETIME NULL,
		[UserDefiniteID] INT NULL,
		[definateName] NVARCHAR(MAX) NULL,
		[DefiniteDate] DATETIME NULL,
		[FailedVerifiedDate] DATETIME NULL,
		[FailedVerifiedUserID] INT NULL,
		[FailedVerifiedName] NVARCHAR(MAX) NULL,
		[Havale_USID] INT NULL,
		[HavaleUserName] NVARCHAR(MAX) NULL,
		[RegisterhavaleDate] DATETIME NULL,
		[Havale_FishID] MONEY NULL,
		[pishFactorNumber] MONEY NULL,
		[PishFactorDate] DATETIME NULL,
		[PishfactorReferID] INT NULL,
		[Factor_FactorNum] MONEY NULL,
		[FactorDate] DATETIME NULL,
		[factorId] INT NULL,
		[CustomerID] INT NOT NULL,
		[CustomerName] NVARCHAR(MAX) NULL,
		[CustomerCode] BIGINT NULL,
		[Remain] MONEY NULL,
		[PishFactorStatus] INT NULL,
		[FactorPrice] MONEY NULL,
		[Factor_ClearingDate] DATETIME NULL
	);
	INSERT INTO @Result ([PishFactorID], [PishFactor_USID], [Seller], [registerDate], [UserConfirmID], [ConfirmName], [ConfirmDate], [UserDefiniteID], [definateName], [DefiniteDate], [FailedVerifiedDate], [FailedVerifiedUserID], [FailedVerifiedName], [Havale_USID], [HavaleUserName], [RegisterhavaleDate], [Havale_FishID], [pishFactorNumber], [PishFactorDate], [PishfactorReferID], [Factor_FactorNum], [FactorDate], [factorId], [CustomerID], [CustomerName], [CustomerCode], [Remain], [PishFactorStatus], [FactorPrice], [Factor_ClearingDate])
	SELECT p.PishFactor_ID, p.PishFactor_USID, ur.Users_Name + ' ' + ur.Users_Family, p.PishFactor_DateSet, p.PishFactor_UserConfirmID,
		uc.Users_Name + ' ' + uc.Users_Family, p.PishFactor_VerifiedDate, p.PishFactor_UserDefiniteID, ud.Users_Name + ' ' + ud.Users_Family,
		p.PishFactor_ConfirmedDate, p.PishFactor_FailedVerifiedDate, p.PishFactor_FailedVerifiedUserID, uf.Users_Name + ' ' + uf.Users_Family, h.Havale_USID,
		uh.Users_Name + ' ' + uh.Users_Family, h.Havale_DateSet, h.Havale_FishID, p.PishFactor_FactorNum, p.PishFactor_FactorDate, p.PishFactor_ReferID,
		f.Factor_FactorNum, f.Factor_FactorDate, f.Factor_ID, c.Customer_ID, c.Customer_Name + ' ' + c.Customer_family, c.Customer_CustomerCode,
		c.Customer_Remained, p.PishFactor_Status, f.Factor_TotalAmount, f.Factor_ClearingDate
	FROM dbo.PishFactor p
	INNER JOIN dbo.Customer c ON c.Customer_ID = p.PishFactor_CustomerID
	LEFT JOIN dbo.Factor f ON f.Factor_ID = p.PishFactor_FactorID AND ISNULL(f.Factor_Recycle, 0) = 0
	LEFT JOIN dbo.Havale h ON h.Havale_ID = f.Factor_HavaleID AND ISNULL(h.Havale_Recycle, 0) = 0
	LEFT JOIN dbo.[User] ur ON ur.Users_ID = p.PishFactor_USID
	LEFT JOIN dbo.[User] uc ON uc.Users_ID = p.PishFactor_UserConfirmID
	LEFT JOIN dbo.[User] ud ON ud.Users_ID = p.PishFactor_UserDefiniteID
	LEFT JOIN dbo.[User] uf ON uf.Users_ID = p.PishFactor_FailedVerifiedUserID
	LEFT JOIN dbo.[User] uh ON uh.Users_ID = h.Havale_USID
	WHERE ISNULL(p.PishFactor_Recycle, 0) = 0
		AND (@UserID IS NULL OR p.PishFactor_USID = @UserID)
		AND (@StartDate IS NULL OR p.PishFactor_DateSet >= @StartDate)
		AND (@EndDate IS NULL OR p.PishFactor_DateSet <= @EndDate);
	SELECT [PishFactorID], [PishFactor_USID], [Seller], [registerDate], [UserConfirmID], [ConfirmName], [ConfirmDate], [UserDefiniteID], [definateName], [DefiniteDate], [FailedVerifiedDate], [FailedVerifiedUserID], [FailedVerifiedName], [Havale_USID], [HavaleUserName], [RegisterhavaleDate], [Havale_FishID], [pishFactorNumber], [PishFactorDate], [PishfactorReferID], [Factor_FactorNum], [FactorDate], [factorId], [CustomerID], [CustomerName], [CustomerCode], [Remain], [PishFactorStatus], [FactorPrice], [Factor_ClearingDate] FROM @Result ORDER BY [registerDate] DESC;
END
GO

-- The live instalment plans with what their live instalments total, what was received of them
-- and how many are still unpaid, with the date of the last one.
CREATE OR ALTER FUNCTION dbo.InstallmentRows()
RETURNS TABLE
AS
RETURN
	SELECT i.Installment_ID, i.Installment_CustomerID, i.Installment_CustomerSpansorId1, i.Installment_TotalAmount, i.Installment_ProfitPercent,
		(SELECT SUM(ISNULL(d.InstallmentDetail_Amount, 0)) FROM dbo.InstallmentDetail d WHERE d.InstallmentDetail_InstallmentID = i.Installment_ID
			AND ISNULL(d.InstallmentDetail_Recycle, 0) = 0) AS DueAmount,
		(SELECT SUM(ISNULL(d.InstallmentDetail_ReciveAmount, 0)) FROM dbo.InstallmentDetail d WHERE d.InstallmentDetail_InstallmentID = i.Installment_ID
			AND ISNULL(d.InstallmentDetail_Recycle, 0) = 0) AS ReceivedAmount,
		(SELECT COUNT(*) FROM dbo.InstallmentDetail d WHERE d.InstallmentDetail_InstallmentID = i.Installment_ID AND ISNULL(d.InstallmentDetail_Recycle, 0) = 0
			AND ISNULL(d.InstallmentDetail_ReciveAmount, 0) < ISNULL(d.InstallmentDetail_Amount, 0)) AS RemainCount,
		(SELECT MAX(d.InstallmentDetail_DateInstallment) FROM dbo.InstallmentDetail d WHERE d.InstallmentDetail_InstallmentID = i.Installment_ID
			AND ISNULL(d.InstallmentDetail_Recycle, 0) = 0) AS LastDate
	FROM dbo.Installment i
	WHERE ISNULL(i.Installment_Recycle, 0) = 0;
GO

-- The instalment plans a person sponsors (first sponsor), with the borrower, the amount still
-- unpaid, the number of unpaid instalments and the last instalment's date.
CREATE OR ALTER PROCEDURE dbo.usp_SponsorDetail
	@myCustomerID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Installment_TotalAmount] MONEY NULL,
		[RemainAmount] DECIMAL(18,2) NULL,
		[Installment_ProfitPercent] MONEY NULL,
		[RemainCount] INT NULL,
		[FullName] NVARCHAR(MAX) NULL,
		[etmamVam] DATETIME NULL
	);
	INSERT INTO @Result ([Installment_TotalAmount], [RemainAmount], [Installment_ProfitPercent], [RemainCount], [FullName], [etmamVam])
	SELECT x.Installment_TotalAmount, ISNULL(x.DueAmount, 0) - ISNULL(x.ReceivedAmount, 0), x.Installment_ProfitPercent, x.RemainCount,
		c.Customer_Name + ' ' + c.Customer_family, x.LastDate
	FROM dbo.InstallmentRows() x
	LEFT JOIN dbo.Customer c ON c.Customer_ID = x.Installment_CustomerID
	WHERE x.Installment_CustomerSpansorId1 = @myCustomerID;
	SELECT [Installment_TotalAmount], [RemainAmount], [Installment_ProfitPercent], [RemainCount], [FullName], [etmamVam] FROM @Result ORDER BY [etmamVam];
END
GO

-- Each sponsor (first sponsor of the live instalment plans) with the instalments due up to
-- @myDate on the plans they sponsor, what was received of them and what remains, and the
-- sponsor's own balance.
CREATE OR ALTER PROCEDURE dbo.usp_SponsorRemain
	@myDate DATETIME
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Remain] MONEY NULL,
		[ReceiveAmount] DECIMAL(18,2) NULL,
		[TotalAmount] MONEY NULL,
		[Customer_Remained] DECIMAL(18,2) NULL,
		[FullName] NVARCHAR(MAX) NULL,
		[Customer_CustomerCode] BIGINT NULL,
		[Installment_CustomerSpansorId1] INT NULL
	);
	WITH due AS (
		SELECT i.Installment_CustomerSpansorId1 AS SponsorID,
			SUM(ISNULL(d.InstallmentDetail_Amount, 0)) AS TotalAmount, SUM(ISNULL(d.InstallmentDetail_ReciveAmount, 0)) AS ReceiveAmount
		FROM dbo.Installment i
		INNER JOIN dbo.InstallmentDetail d ON d.InstallmentDetail_InstallmentID = i.Installment_ID AND ISNULL(d.InstallmentDetail_Recycle, 0) = 0
		WHERE ISNULL(i.Installment_Recycle, 0) = 0 AND i.Installment_CustomerSpansorId1 IS NOT NULL
			AND (@myDate IS NULL OR d.InstallmentDetail_DateInstallment <= CAST(@myDate AS DATE))
		GROUP BY i.Installment_CustomerSpansorId1
	)
	INSERT INTO @Result ([Remain], [ReceiveAmount], [TotalAmount], [Customer_Remained], [FullName], [Customer_CustomerCode], [Installment_CustomerSpansorId1])
	SELECT x.TotalAmount - x.ReceiveAmount, x.ReceiveAmount, x.TotalAmount, c.Customer_Remained, c.Customer_Name + ' ' + c.Customer_family,
		c.Customer_CustomerCode, x.SponsorID
	FROM due x
	LEFT JOIN dbo.Customer c ON c.Customer_ID = x.SponsorID;
	SELECT [Remain], [ReceiveAmount], [TotalAmount], [Customer_Remained], [FullName], [Customer_CustomerCode], [Installment_CustomerSpansorId1] FROM @Result ORDER BY [Remain] DESC;
END
GO

-- Repair of the accounts' groups (Tarmim_Group_Coding): Coding_GroupId again from the account
-- code's first digit, as the person accounts are given it (InsertEditDeleteCustomer): 1 to 5
-- give 1, 6 to 8 give 2, 9 gives 3.
CREATE OR ALTER PROCEDURE dbo.usp_tarmim_Coding_GroupID
AS
BEGIN
	SET NOCOUNT ON;
	UPDATE dbo.Coding SET Coding_GroupId = CASE WHEN LEFT(CAST(Coding_Coding AS VARCHAR(20)), 1) IN ('6', '7', '8') THEN 2
		WHEN LEFT(CAST(Coding_Coding AS VARCHAR(20)), 1) = '9' THEN 3 ELSE 1 END
	WHERE Coding_Coding IS NOT NULL;
	RETURN @@ROWCOUNT;
END
GO

-- Repair of the invoices' storage slips (Tarmim_Factor_Not_have_Havale): a live invoice whose
-- Factor_HavaleID is empty or names no live slip takes the live slip made for it
-- (Havale_FactorID), or none when there is no such slip.
CREATE OR ALTER PROCEDURE dbo.usp_tarmim_factors_not_have_havale
AS
BEGIN
	SET NOCOUNT ON;
	UPDATE dbo.Factor SET Factor_HavaleID = (SELECT MAX(h.Havale_ID) FROM dbo.Havale h
		WHERE h.Havale_FactorID = Factor.Factor_ID AND ISNULL(h.Havale_Recycle, 0) = 0)
	WHERE ISNULL(Factor_Recycle, 0) = 0
		AND NOT EXISTS (SELECT 1 FROM dbo.Havale h WHERE h.Havale_ID = Factor.Factor_HavaleID AND ISNULL(h.Havale_Recycle, 0) = 0)
		AND (Factor_HavaleID IS NOT NULL OR EXISTS (SELECT 1 FROM dbo.Havale h WHERE h.Havale_FactorID = Factor.Factor_ID AND ISNULL(h.Havale_Recycle, 0) = 0));
	RETURN @@ROWCOUNT;
END
GO

-- Repair of the slip-to-invoice links (Tarmim_Havale_Factor_Produce): a live slip made for an
-- invoice (Havale_FactorID) with no HavaleFactorProduce row gets the row the slip save writes
-- for it (type 2), and rows of slips that are gone or deleted are removed.
CREATE OR ALTER PROCEDURE dbo.usp_Tarmim_Havale_Factor_Produce
AS
BEGIN
	SET NOCOUNT ON;
	DELETE FROM dbo.HavaleFactorProduce
	WHERE NOT EXISTS (SELECT 1 FROM dbo.Havale h WHERE h.Havale_ID = HavaleFactorProduce.HavaleFactorProduce_HavaleID AND ISNULL(h.Havale_Recycle, 0) = 0);
	INSERT INTO dbo.HavaleFactorProduce (HavaleFactorProduce_FactorID, HavaleFactorProduce_HavaleID, HavaleFactorProduce_Type)
	SELECT h.Havale_FactorID, h.Havale_ID, 2
	FROM dbo.Havale h
	WHERE ISNULL(h.Havale_Recycle, 0) = 0 AND h.Havale_FactorID > 0
		AND NOT EXISTS (SELECT 1 FROM dbo.HavaleFactorProduce r WHERE r.HavaleFactorProduce_HavaleID = h.Havale_ID);
	RETURN @@ROWCOUNT;
END
GO

-- Repair of the products' average buy fee: Product_AvgFeeBuy again from the weighted average of
-- their live buy lines (dbo.ProductRemainAvgFee), for the products that have one.
CREATE OR ALTER PROCEDURE dbo.usp_Tarmim_Products_AVGFeeBuy
AS
BEGIN
	SET NOCOUNT ON;
	UPDATE dbo.Product SET Product_AvgFeeBuy = (SELECT a.AvgFee FROM dbo.ProductRemainAvgFee(NULL, NULL) a WHERE a.FactorDetail_ProductID = Product.Product_ID)
	WHERE EXISTS (SELECT 1 FROM dbo.ProductRemainAvgFee(NULL, NULL) a WHERE a.FactorDetail_ProductID = Product.Product_ID AND a.AvgFee IS NOT NULL);
	RETURN @@ROWCOUNT;
END
GO

-- Repair of the stock by attribute (TarmimStorageProductAttribute): StoreProductAttribute made
-- again from the live invoice lines (dbo.StockMoves) that carry attributes, a store row
-- (StoreProduct) and combination of the values of the attributes ordered 1, 2 and 3 for the
-- store (Attribute_StoreProductAttributeOrder; 0 where none), as UpdateStoreProduct keeps it.
CREATE OR ALTER PROCEDURE dbo.usp_Tarmim_StorageProductAttribute
AS
BEGIN
	SET NOCOUNT ON;
	DELETE FROM dbo.StoreProductAttribute;
	WITH lineAv AS (
		SELECT m.FactorDetail_ID, m.FactorDetail_ProductID, m.StoreID, m.Qty,
			ISNULL(MAX(CASE WHEN a.Attribute_StoreProductAttributeOrder = 1 THEN fa.FactorDetailAttribute_AttributeValueID END), 0) AS AV1,
			ISNULL(MAX(CASE WHEN a.Attribute_StoreProductAttributeOrder = 2 THEN fa.FactorDetailAttribute_AttributeValueID END), 0) AS AV2,
			ISNULL(MAX(CASE WHEN a.Attribute_StoreProductAttributeOrder = 3 THEN fa.FactorDetailAttribute_AttributeValueID END), 0) AS AV3
		FROM dbo.StockMoves() m
		INNER JOIN dbo.FactorDetailAttribute fa ON fa.FactorDetailAttribute_FacrorDetailID = m.FactorDetail_ID AND ISNULL(fa.FactorDetailAttribute_Recycle, 0) = 0
		INNER JOIN dbo.AttributeValue av ON av.AttributeVlue_ID = fa.FactorDetailAttribute_AttributeValueID
		INNER JOIN dbo.Attribute a ON a.Attribute_ID = av.AttributeVlue_Attribute_ID
		GROUP BY m.FactorDetail_ID, m.FactorDetail_ProductID, m.StoreID, m.Qty
	)
	INSERT INTO dbo.StoreProductAttribute (StoreProductAttribute_StoreProductID, StoreProductAttribute_AV1, StoreProductAttribute_AV2,
		StoreProductAttribute_AV3, StoreProductAttribute_Count)
	SELECT sp.StoreProduct_ID, l.AV1, l.AV2, l.AV3, SUM(l.Qty)
	FROM lineAv l
	INNER JOIN dbo.StoreProduct sp ON sp.StoreProduct_ProductID = l.FactorDetail_ProductID AND sp.StoreProduct_StorageID = l.StoreID
	WHERE l.AV1 + l.AV2 + l.AV3 > 0
	GROUP BY sp.StoreProduct_ID, l.AV1, l.AV2, l.AV3;
	RETURN @@ROWCOUNT;
END
GO

-- The import files report (csImportProductGeneral): each product line of an import file
-- (CommercImportProductDetail) with its file, the file's status dates, the parties it names
-- (Commerce rows: ship line, its agent, clearance agent, exchange, insurer, currency and licence
-- types), the currency order and its line, the person, the store, the bank and the file's
-- containers (count a size). Filters: store, part, ship line, product, clearance type, person,
-- proforma receipt date, licence type (@CommerceId), proforma number, insurer and order number.
CREATE OR ALTER PROCEDURE dbo.usp_ReportCommerceImportProduct
	@StorageId INT,
	@PartNumber NVARCHAR(250),
	@ShipId INT,
	@ProductId INT,
	@TypeTarkhis INT,
	@CustomerID INT,
	@DateRecievePerfourm DATE,
	@CommerceId INT,
	@PerfourmNumber NVARCHAR(50),
	@InsuranceId INT,
	@ShomareSefaresh NVARCHAR(50)
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[country] NVARCHAR(MAX) NULL,
		[requestType] NVARCHAR(MAX) NULL,
		[TotalAmountRiali] DECIMAL(18,2) NULL,
		[ImportProduct_ImportProductStatusID] INT NULL,
		[ImportProductStatus_DaryaftMadarek] DATETIME NULL,
		[DateDaryaftPerfoum] DATETIME NULL,
		[TaedMojavez] DATETIME NULL,
		[sabtSefaresh] DATETIME NULL,
		[tarikhEteberSefaresh] DATETIME NULL,
		[ImportProductStatus_DarkhastTakhsis] DATETIME NULL,
		[ImportProductStatus_TakhsisArz] DATETIME NULL,
		[ImportProductStatus_EnghezaTakhsis] DATETIME NULL,
		[ImportProductStatus_TahvilBazrasiBank] DATETIME NULL,
		[ImportProductStatus_AzadSazi] DATETIME NULL,
		[ImportProductStatus_TasvihKeshtiRani] DATETIME NULL,
		[residBargashtContiner] DATETIME NULL,
		[ImportProductStatus_CombakContainer] DATETIME NULL,
		[Storage_Name] NVARCHAR(MAX) NULL,
		[ImportProductStatus_Bargiry] DATETIME NULL,
		[elamVajh] DATETIME NULL,
		[ImportProductStatus_VarizVajh] DATETIME NULL,
		[ImportProductStatus_BargSabz] DATETIME NULL,
		[ImportProductStatus_ErsalBargSabzBank] DATETIME NULL,
		[ImportProductStatus_DaryaftBargSabz] DATETIME NULL,
		[ImportProductStatus_TahvilTarkhisKar] DATETIME NULL,
		[ImportProductStatus_SodorTarkhis] DATETIME NULL,
		[ImportProductStatus_EalamVoroud] DATETIME NULL,
		[ImportProductStatus_BankSendForm] DATETIME NULL,
		[ImportProductStatus_DaryaftBimeh] DATETIME NULL,
		[ImportProductStatus_HamlBar] DATETIME NULL,
		[ImportProductStatus_ExpirPourouformdate] DATETIME NULL,
		[ImportProductStatus_PazirshSarafi] DATETIME NULL,
		[ImportProductStatus_CreateCurrncySystem] DATETIME NULL,
		[tarikhTaahod] DATETIME NULL,
		[CommerceProformaInvoice_BenesBank] NVARCHAR(50) NULL,
		[nameTarkhisKar] NVARCHAR(MAX) NULL,
		[NamayandeShipLine] NVARCHAR(MAX) NULL,
		[ShipLineName] NVARCHAR(MAX) NULL,
		[sarafiAmel] NVARCHAR(MAX) NULL,
		[NameBime] NVARCHAR(MAX) NULL,
		[TypeArz] NVARCHAR(MAX) NULL,
		[AllBank_Name] NVARCHAR(MAX) NULL,
		[PostalRegion_Title] NVARCHAR(MAX) NULL,
		[CurrencyUnit_Title] NVARCHAR(MAX) NULL,
		[countainerSizeCount] NVARCHAR(MAX) NULL,
		[CurrencyOrder_TotalAmount] DECIMAL(18,2) NULL,
		[shomareSefaresh] NVARCHAR(MAX) NULL,
		[ShomareBarge] DECIMAL(18,2) NULL,
		[TypeMojavez] NVARCHAR(MAX) NULL,
		[ImportProduct_PishPardakht] NVARCHAR(50) NULL,
		[ImportProduct_TypeTarkhis] TINYINT NULL,
		[arzeshGomrokiProduct] NVARCHAR(MAX) NULL,
		[ImportProduct_Kutazh] NVARCHAR(50) NULL,
		[ImportProduct_BankHavaleNumber] NVARCHAR(50) NULL,
		[ImportProduct_InspectionNUmber] NVARCHAR(50) NULL,
		[ImportProduct_FileNumber] NVARCHAR(50) NULL,
		[CreateDateFolder] DATETIME NULL,
		[ImportProduct_ProufourmNumber] NVARCHAR(50) NULL,
		[CurrencyOrderDetail_CurrencyPrice] MONEY NULL,
		[gheymateVahedArzMabda] NVARCHAR(MAX) NULL,
		[ImportProductDetails_ExchangeRate] FLOAT NULL,
		[ImportProductDetails_ProductGrops] NVARCHAR(50) NULL,
		[Weight_Kg] DECIMAL(18,2) NULL,
		[ImportProductDetails_HoghoghVorodi] NVARCHAR(50) NULL,
		[CodeTarefe] INT NULL,
		[shenaseCustomer] NVARCHAR(MAX) NULL,
		[CustomerFullName] NVARCHAR(MAX) NULL,
		[Customer_Coding] BIGINT NULL,
		[Customer_ID] INT NULL,
		[CurrencyOrderDetail_Count] MONEY NULL,
		[origionKala] NVARCHAR(MAX) NULL,
		[ImportProductDetails_ProductGridProduct] NVARCHAR(MAX) NULL,
		[ImportProduct_Part] NVARCHAR(250) NULL,
		[Product_Name] NVARCHAR(MAX) NULL,
		[radif] BIGINT NULL
	);
	INSERT INTO @Result ([country], [requestType], [TotalAmountRiali], [ImportProduct_ImportProductStatusID], [ImportProductStatus_DaryaftMadarek], [DateDaryaftPerfoum], [TaedMojavez], [sabtSefaresh], [tarikhEteberSefaresh], [ImportProductStatus_DarkhastTakhsis], [ImportProductStatus_TakhsisArz], [ImportProductStatus_EnghezaTakhsis], [ImportProductStatus_TahvilBazrasiBank], [ImportProductStatus_AzadSazi], [ImportProductStatus_TasvihKeshtiRani], [residBargashtContiner], [ImportProductStatus_CombakContainer], [Storage_Name], [ImportProductStatus_Bargiry], [elamVajh], [ImportProductStatus_VarizVajh], [ImportProductStatus_BargSabz], [ImportProductStatus_ErsalBargSabzBank], [ImportProductStatus_DaryaftBargSabz], [ImportProductStatus_TahvilTarkhisKar], [ImportProductStatus_SodorTarkhis], [ImportProductStatus_EalamVoroud], [ImportProductStatus_BankSendForm], [ImportProductStatus_DaryaftBimeh], [ImportProductStatus_HamlBar], [ImportProductStatus_ExpirPourouformdate], [ImportProductStatus_PazirshSarafi], [ImportProductStatus_CreateCurrncySystem], [tarikhTaahod], [CommerceProformaInvoice_BenesBank], [nameTarkhisKar], [NamayandeShipLine], [ShipLineName], [sarafiAmel], [NameBime], [TypeArz], [AllBank_Name], [PostalRegion_Title], [CurrencyUnit_Title], [countainerSizeCount], [CurrencyOrder_TotalAmount], [shomareSefaresh], [ShomareBarge], [TypeMojavez], [ImportProduct_PishPardakht], [ImportProduct_TypeTarkhis], [arzeshGomrokiProduct], [ImportProduct_Kutazh], [ImportProduct_BankHavaleNumber], [ImportProduct_InspectionNUmber], [ImportProduct_FileNumber], [CreateDateFolder], [ImportProduct_ProufourmNumber], [CurrencyOrderDetail_CurrencyPrice], [gheymateVahedArzMabda], [ImportProductDetails_ExchangeRate], [ImportProductDetails_ProductGrops], [Weight_Kg], [ImportProductDetails_HoghoghVorodi], [CodeTarefe], [shenaseCustomer], [CustomerFullName], [Customer_Coding], [Customer_ID], [CurrencyOrderDetail_Count], [origionKala], [ImportProductDetails_ProductGridProduct], [ImportProduct_Part], [Product_Name], [radif])
	SELECT pf.CommerceProformaInvoice_CountryZinaf, rq.Commerce_Title, ip.ImportProduct_ResultRial, ip.ImportProduct_ImportProductStatusID,
		st.ImportProductStatus_DaryaftMadarek, st.ImportProductStatus_GetPourouformDate, st.ImportProductStatus_GetLisenseDate, st.ImportProductStatus_SeveOrderDate,
		st.ImportProductStatus_ValidDateOrder, st.ImportProductStatus_DarkhastTakhsis, st.ImportProductStatus_TakhsisArz, st.ImportProductStatus_EnghezaTakhsis,
		st.ImportProductStatus_TahvilBazrasiBank, st.ImportProductStatus_AzadSazi, st.ImportProductStatus_TasvihKeshtiRani, st.ImportProductStatus_DaryftResidContiner,
		st.ImportProductStatus_CombakContainer, s.Storage_Name, st.ImportProductStatus_Bargiry, st.ImportProductStatus_VajhTarkhisKar, st.ImportProductStatus_VarizVajh,
		st.ImportProductStatus_BargSabz, st.ImportProductStatus_ErsalBargSabzBank, st.ImportProductStatus_DaryaftBargSabz, st.ImportProductStatus_TahvilTarkhisKar,
		st.ImportProductStatus_SodorTarkhis, st.ImportProductStatus_EalamVoroud, st.ImportProductStatus_BankSendForm, st.ImportProductStatus_DaryaftBimeh,
		st.ImportProductStatus_HamlBar, st.ImportProductStatus_ExpirPourouformdate, st.ImportProductStatus_PazirshSarafi, st.ImportProductStatus_CreateCurrncySystem,
		st.ImportProductStatus_ConfirmDate, pf.CommerceProformaInvoice_BenesBank, jc.Commerce_Title, rs.Commerce_Title, sl.Commerce_Title, ex.Commerce_Title,
		ym.Commerce_Title, ca.Commerce_Title, ab.AllBank_Name, pr.PostalRegion_Title, cu.CurrencyUnit_Title,
		STUFF((SELECT N', ' + CAST(k.Container_Size AS NVARCHAR(10)) + N' x ' + CAST(COUNT(*) AS NVARCHAR(10)) FROM dbo.CommerceContainer k
			WHERE k.Container_ImprotProductId = ip.ImportProduct_ID GROUP BY k.Container_Size ORDER BY k.Container_Size FOR XML PATH(''), TYPE).value('.', 'NVARCHAR(MAX)'), 1, 2, N''),
		co.CurrencyOrder_TotalAmount, CAST(co.CurrencyOrder_Number AS NVARCHAR(MAX)), co.CurrencyOrder_FishID, lt.Commerce_Title, ip.ImportProduct_PishPardakht,
		ip.ImportProduct_TypeTarkhis, ip.ImportProduct_Customsvalue, ip.ImportProduct_Kutazh, ip.ImportProduct_BankHavaleNumber, ip.ImportProduct_InspectionNUmber,
		ip.ImportProduct_FileNumber, ip.ImportProduct_CreateDate, ip.ImportProduct_ProufourmNumber, cod.CurrencyOrderDetail_CurrencyPrice,
		CAST(d.ImportProductDetails_UnitPricFOB AS NVARCHAR(MAX)), d.ImportProductDetails_ExchangeRate, d.ImportProductDetails_ProductGrops, d.ImportProductDetails_Weight,
		d.ImportProductDetails_HoghoghVorodi, d.ImportProductDetails_TariffCode, c.Customer_National_Code, c.Customer_Name + ' ' + c.Customer_family, c.Customer_Coding,
		c.Customer_ID, cod.CurrencyOrderDetail_Count, d.ImportProductDetails_ProductOrgin, d.ImportProductDetails_ProductGridProduct, ip.ImportProduct_Part,
		p.Product_Name, ROW_NUMBER() OVER (ORDER BY ip.ImportProduct_ID, d.ImportProductDetails_ID)
	FROM dbo.CommercImportProductDetail d
	INNER JOIN dbo.CommercImportProduct ip ON ip.ImportProduct_ID = d.ImportProductDetails_ImportProductID
	LEFT JOIN dbo.CommercImportProductStatus st ON st.ImportProduct_ImportProductID = ip.ImportProduct_ID
	LEFT JOIN dbo.CommerceProformaInvoice pf ON pf.CommerceProformaInvoice_ImportProductID = ip.ImportProduct_ID
	LEFT JOIN dbo.Commerce rq ON rq.Commerce_Id = ip.ImportProduct_RequestCurrencyTypedID
	LEFT JOIN dbo.Commerce jc ON jc.Commerce_Id = ip.ImportProduct_JobClearanceID
	LEFT JOIN dbo.Commerce rs ON rs.Commerce_Id = ip.ImportProduct_RepresentationLineShipNameID
	LEFT JOIN dbo.Commerce sl ON sl.Commerce_Id = ip.ImportProduct_LineShipNameID
	LEFT JOIN dbo.Commerce ex ON ex.Commerce_Id = ip.ImportProduct_ExchangeID
	LEFT JOIN dbo.Commerce ym ON ym.Commerce_Id = ip.ImportProduct_YummyCompanyID
	LEFT JOIN dbo.Commerce ca ON ca.Commerce_Id = ip.ImportProduct_CurrencyAllocatedTypeID
	LEFT JOIN dbo.Commerce lt ON lt.Commerce_Id = ip.ImportProduct_CurrencyProufourmTypeID
	LEFT JOIN dbo.AllBank ab ON ab.AllBank_ID = ip.ImportProduct_BankID
	LEFT JOIN dbo.Storage s ON s.Storage_ID = ip.ImportProduct_ProductStorId
	LEFT JOIN dbo.Customer c ON c.Customer_ID = ip.ImportProduct_CustomerID
	LEFT JOIN dbo.PostalRegion pr ON pr.PostalRegion_ID = c.Customer_PostalRegion_ID
	LEFT JOIN dbo.CurrencyOrder co ON co.CurrencyOrder_ID = ip.ImportProduct_CurrencyOrderID
	LEFT JOIN dbo.CurrencyOrderDetail cod ON cod.CurrencyOrderDetail_ID = d.ImportProductDetails_CurnncyOrderDetailID
	LEFT JOIN dbo.CurrencyUnit cu ON cu.CurrencyUnit_ID = cod.CurrencyOrderDetail_CurrencyID
	LEFT JOIN dbo.Product p ON p.Product_ID = d.ImportProductDetails_ProductID
	WHERE (@StorageId IS NULL OR ip.ImportProduct_ProductStorId = @StorageId)
		AND (ISNULL(@PartNumber, '') = '' OR ip.ImportProduct_Part = @PartNumber)
		AND (@ShipId IS NULL OR ip.ImportProduct_LineShipNameID = @ShipId)
		AND (@ProductId IS NULL OR d.ImportProductDetails_ProductID = @ProductId)
		AND (@TypeTarkhis IS NULL OR ip.ImportProduct_TypeTarkhis = @TypeTarkhis)
		AND (@CustomerID IS NULL OR ip.ImportProduct_CustomerID = @CustomerID)
		AND (@DateRecievePerfourm IS NULL OR CAST(st.ImportProductStatus_GetPourouformDate AS DATE) = @DateRecievePerfourm)
		AND (@CommerceId IS NULL OR ip.ImportProduct_CurrencyProufourmTypeID = @CommerceId)
		AND (ISNULL(@PerfourmNumber, '') = '' OR ip.ImportProduct_ProufourmNumber = @PerfourmNumber)
		AND (@InsuranceId IS NULL OR ip.ImportProduct_YummyCompanyID = @InsuranceId)
		AND (ISNULL(@ShomareSefaresh, '') = '' OR CAST(co.CurrencyOrder_Number AS NVARCHAR(50)) = @ShomareSefaresh);
	SELECT [country], [requestType], [TotalAmountRiali], [ImportProduct_ImportProductStatusID], [ImportProductStatus_DaryaftMadarek], [DateDaryaftPerfoum], [TaedMojavez], [sabtSefaresh], [tarikhEteberSefaresh], [ImportProductStatus_DarkhastTakhsis], [ImportProductStatus_TakhsisArz], [ImportProductStatus_EnghezaTakhsis], [ImportProductStatus_TahvilBazrasiBank], [ImportProductStatus_AzadSazi], [ImportProductStatus_TasvihKeshtiRani], [residBargashtContiner], [ImportProductStatus_CombakContainer], [Storage_Name], [ImportProductStatus_Bargiry], [elamVajh], [ImportProductStatus_VarizVajh], [ImportProductStatus_BargSabz], [ImportProductStatus_ErsalBargSabzBank], [ImportProductStatus_DaryaftBargSabz], [ImportProductStatus_TahvilTarkhisKar], [ImportProductStatus_SodorTarkhis], [ImportProductStatus_EalamVoroud], [ImportProductStatus_BankSendForm], [ImportProductStatus_DaryaftBimeh], [ImportProductStatus_HamlBar], [ImportProductStatus_ExpirPourouformdate], [ImportProductStatus_PazirshSarafi], [ImportProductStatus_CreateCurrncySystem], [tarikhTaahod], [CommerceProformaInvoice_BenesBank], [nameTarkhisKar], [NamayandeShipLine], [ShipLineName], [sarafiAmel], [NameBime], [TypeArz], [AllBank_Name], [PostalRegion_Title], [CurrencyUnit_Title], [countainerSizeCount], [CurrencyOrder_TotalAmount], [shomareSefaresh], [ShomareBarge], [TypeMojavez], [ImportProduct_PishPardakht], [ImportProduct_TypeTarkhis], [arzeshGomrokiProduct], [ImportProduct_Kutazh], [ImportProduct_BankHavaleNumber], [ImportProduct_InspectionNUmber], [ImportProduct_FileNumber], [CreateDateFolder], [ImportProduct_ProufourmNumber], [CurrencyOrderDetail_CurrencyPrice], [gheymateVahedArzMabda], [ImportProductDetails_ExchangeRate], [ImportProductDetails_ProductGrops], [Weight_Kg], [ImportProductDetails_HoghoghVorodi], [CodeTarefe], [shenaseCustomer], [CustomerFullName], [Customer_Coding], [Customer_ID], [CurrencyOrderDetail_Count], [origionKala], [ImportProductDetails_ProductGridProduct], [ImportProduct_Part], [Product_Name], [radif] FROM @Result ORDER BY [radif];
END
GO

-- The containers of the import files (lstReportContainerInCurrencyOrder): each product line of an
-- import file with the containers carrying that product (one row a container, or one row when
-- none), the file's status dates, ship line, bank, proforma swift code, currency order, person,
-- store and product. Filters: store, part, bill number, ship line, product, clearance type,
-- person, person's account and payment date.
CREATE OR ALTER PROCEDURE dbo.usp_ReportContiner
	@StorageId INT,
	@PartNumber NVARCHAR(250),
	@Barnumber NVARCHAR(50),
	@ShipId INT,
	@ProductId INT,
	@TypeTarkhis INT,
	@CustomerID INT,
	@CustomerCoding BIGINT,
	@DatePardakht DATE
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[ImportProduct_Kutazh] NVARCHAR(50) NULL,
		[ImportProductStatus_ValidDateOrder] DATETIME NULL,
		[ImportProductStatus_DarkhastTakhsis] DATETIME NULL,
		[ImportProductStatus_SeveOrderDate] DATETIME NULL,
		[ImportProductStatus_TakhsisArz] DATETIME NULL,
		[ImportProductStatus_EnghezaTakhsis] DATETIME NULL,
		[importproductstatus_confirmsystemnima] DATETIME NULL,
		[ImportProduct_ImportProductStatusID] INT NULL,
		[GovahiBazresi] NVARCHAR(MAX) NULL,
		[ShomareBimeName] NVARCHAR(MAX) NULL,
		[ImportProduct_FileNumber] NVARCHAR(50) NULL,
		[ImportProduct_BankHavaleNumber] NVARCHAR(50) NULL,
		[tarikhPardakht] DATETIME NULL,
		[CommerceProformaInvoice_Swift] NVARCHAR(50) NULL,
		[bank] NVARCHAR(MAX) NULL,
		[shomareHesab] NVARCHAR(MAX) NULL,
		[customerNameFamily] NVARCHAR(MAX) NULL,
		[Customer_ID] INT NULL,
		[shoamreSefaresh] NVARCHAR(MAX) NULL,
		[shomareBarge] DECIMAL(18,2) NULL,
		[Container_Number] NVARCHAR(50) NULL,
		[Commerce_Id] INT NULL,
		[Commerce_Title] NVARCHAR(250) NOT NULL,
		[ImportProduct_TypeTarkhis] TINYINT NULL,
		[Storage_Name] NVARCHAR(MAX) NULL,
		[Storage_ID] INT NULL,
		[Product_Code] BIGINT NULL,
		[ImportProduct_barNumber] NVARCHAR(50) NULL,
		[ImportProduct_Part] NVARCHAR(250) NULL,
		[Product_ShortName] NVARCHAR(MAX) NULL,
		[Product_LatinName] NVARCHAR(MAX) NULL,
		[Product_Name] NVARCHAR(MAX) NULL,
		[Product_ID] INT NULL,
		[radif] BIGINT NULL
	);
	INSERT INTO @Result ([ImportProduct_Kutazh], [ImportProductStatus_ValidDateOrder], [ImportProductStatus_DarkhastTakhsis], [ImportProductStatus_SeveOrderDate], [ImportProductStatus_TakhsisArz], [ImportProductStatus_EnghezaTakhsis], [importproductstatus_confirmsystemnima], [ImportProduct_ImportProductStatusID], [GovahiBazresi], [ShomareBimeName], [ImportProduct_FileNumber], [ImportProduct_BankHavaleNumber], [tarikhPardakht], [CommerceProformaInvoice_Swift], [bank], [shomareHesab], [customerNameFamily], [Customer_ID], [shoamreSefaresh], [shomareBarge], [Container_Number], [Commerce_Id], [Commerce_Title], [ImportProduct_TypeTarkhis], [Storage_Name], [Storage_ID], [Product_Code], [ImportProduct_barNumber], [ImportProduct_Part], [Product_ShortName], [Product_LatinName], [Product_Name], [Product_ID], [radif])
	SELECT ip.ImportProduct_Kutazh, st.ImportProductStatus_ValidDateOrder, st.ImportProductStatus_DarkhastTakhsis, st.ImportProductStatus_SeveOrderDate,
		st.ImportProductStatus_TakhsisArz, st.ImportProductStatus_EnghezaTakhsis, st.ImportProductStatus_ConfirmSystemNima, ip.ImportProduct_ImportProductStatusID,
		ip.ImportProduct_InspectionNUmber, ip.ImportProduct_YummyNumber, ip.ImportProduct_FileNumber, ip.ImportProduct_BankHavaleNumber,
		st.ImportProductStatus_Pardakht, pf.CommerceProformaInvoice_Swift, ab.AllBank_Name, acb.Commerce_Title, c.Customer_Name + ' ' + c.Customer_family,
		c.Customer_ID, CAST(co.CurrencyOrder_Number AS NVARCHAR(MAX)), co.CurrencyOrder_FishID, k.Container_Number, sl.Commerce_Id, ISNULL(sl.Commerce_Title, N''),
		ip.ImportProduct_TypeTarkhis, s.Storage_Name, s.Storage_ID, p.Product_Code, ip.ImportProduct_barNumber, ip.ImportProduct_Part, p.Product_ShortName,
		p.Product_LatinName, p.Product_Name, p.Product_ID, ROW_NUMBER() OVER (ORDER BY ip.ImportProduct_ID, d.ImportProductDetails_ID, k.Container_Id)
	FROM dbo.CommercImportProductDetail d
	INNER JOIN dbo.CommercImportProduct ip ON ip.ImportProduct_ID = d.ImportProductDetails_ImportProductID
	LEFT JOIN dbo.CommerceContainer k ON k.Container_ImprotProductId = ip.ImportProduct_ID AND k.Container_ProductId = d.ImportProductDetails_ProductID
	LEFT JOIN dbo.CommercImportProductStatus st ON st.ImportProduct_ImportProductID = ip.ImportProduct_ID
	LEFT JOIN dbo.CommerceProformaInvoice pf ON pf.CommerceProformaInvoice_ImportProductID = ip.ImportProduct_ID
	LEFT JOIN dbo.Commerce sl ON sl.Commerce_Id = ip.ImportProduct_LineShipNameID
	LEFT JOIN dbo.Commerce acb ON acb.Commerce_Id = ip.ImportProduct_AccountBalanceID
	LEFT JOIN dbo.AllBank ab ON ab.AllBank_ID = ip.ImportProduct_BankID
	LEFT JOIN dbo.Storage s ON s.Storage_ID = ip.ImportProduct_ProductStorId
	LEFT JOIN dbo.Customer c ON c.Customer_ID = ip.ImportProduct_CustomerID
	LEFT JOIN dbo.CurrencyOrder co ON co.CurrencyOrder_ID = ip.ImportProduct_CurrencyOrderID
	LEFT JOIN dbo.Product p ON p.Product_ID = d.ImportProductDetails_ProductID
	WHERE (@StorageId IS NULL OR ip.ImportProduct_ProductStorId = @StorageId)
		AND (ISNULL(@PartNumber, '') = '' OR ip.ImportProduct_Part = @PartNumber)
		AND (ISNULL(@Barnumber, '') = '' OR ip.ImportProduct_barNumber = @Barnumber)
		AND (@ShipId IS NULL OR ip.ImportProduct_LineShipNameID = @ShipId)
		AND (@ProductId IS NULL OR d.ImportProductDetails_ProductID = @ProductId)
		AND (@TypeTarkhis IS NULL OR ip.ImportProduct_TypeTarkhis = @TypeTarkhis)
		AND (@CustomerID IS NULL OR ip.ImportProduct_CustomerID = @CustomerID)
		AND (@CustomerCoding IS NULL OR c.Customer_Coding = @CustomerCoding)
		AND (@DatePardakht IS NULL OR CAST(st.ImportProductStatus_Pardakht AS DATE) = @DatePardakht);
	SELECT [ImportProduct_Kutazh], [ImportProductStatus_ValidDateOrder], [ImportProductStatus_DarkhastTakhsis], [ImportProductStatus_SeveOrderDate], [ImportProductStatus_TakhsisArz], [ImportProductStatus_EnghezaTakhsis], [importproductstatus_confirmsystemnima], [ImportProduct_ImportProductStatusID], [GovahiBazresi], [ShomareBimeName], [ImportProduct_FileNumber], [ImportProduct_BankHavaleNumber], [tarikhPardakht], [CommerceProformaInvoice_Swift], [bank], [shomareHesab], [customerNameFamily], [Customer_ID], [shoamreSefaresh], [shomareBarge], [Container_Number], [Commerce_Id], [Commerce_Title], [ImportProduct_TypeTarkhis], [Storage_Name], [Storage_ID], [Product_Code], [ImportProduct_barNumber], [ImportProduct_Part], [Product_ShortName], [Product_LatinName], [Product_Name], [Product_ID], [radif] FROM @Result ORDER BY [radif];
END
GO

-- The serials production recorded (Get_ProducedSerials): the live serials of production
-- document lines whose document is dated between two dates, of a product code, with the
-- product, its first fixed attribute (dbo.ProductFixedAttributeValue), its descriptions and the
-- numerator row that printed the serial.
CREATE OR ALTER PROCEDURE dbo.usp_SerialProductList
	@mystartDate DATETIME,
	@myendDate DATETIME,
	@myproductCode BIGINT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[Desc7] NVARCHAR(MAX) NULL,
		[Desc6] NVARCHAR(MAX) NULL,
		[Desc5] NVARCHAR(MAX) NULL,
		[Desc4] NVARCHAR(MAX) NULL,
		[Desc3] NVARCHAR(MAX) NULL,
		[Desc2] NVARCHAR(MAX) NULL,
		[Desc1] NVARCHAR(MAX) NULL,
		[Numerator_ID] INT NULL,
		[ProduceDocHeader_Date] DATETIME NULL,
		[Product_PrimerySerial] NVARCHAR(MAX) NULL,
		[attribute1] NVARCHAR(MAX) NULL,
		[ProductSerial_Serial] NVARCHAR(MAX) NULL,
		[Product_Name] NVARCHAR(MAX) NULL,
		[Product_Code] BIGINT NULL,
		[radif] BIGINT NULL
	);
	INSERT INTO @Result ([Desc7], [Desc6], [Desc5], [Desc4], [Desc3], [Desc2], [Desc1], [Numerator_ID], [ProduceDocHeader_Date], [Product_PrimerySerial], [attribute1], [ProductSerial_Serial], [Product_Name], [Product_Code], [radif])
	SELECT pds.ProductDescription_Desc7, pds.ProductDescription_Desc6, pds.ProductDescription_Desc5, pds.ProductDescription_Desc4,
		pds.ProductDescription_Desc3, pds.ProductDescription_Desc2, pds.ProductDescription_Desc1, n.Numerator_ID, ph.ProduceDocHeader_Date,
		p.Product_PrimerySerial, dbo.ProductFixedAttributeValue(p.Product_ID, 1), ps.ProductSerial_Serial, p.Product_Name, p.Product_Code,
		ROW_NUMBER() OVER (ORDER BY ph.ProduceDocHeader_Date, p.Product_Code, ps.ProductSerial_Serial)
	FROM dbo.ProductSerial ps
	INNER JOIN dbo.ProduceDocDetail pdd ON pdd.ProduceDocDetail_ID = ps.ProductSerial_ProduceDetailID
	INNER JOIN dbo.ProduceDocHeader ph ON ph.ProduceDocHeader_ID = pdd.ProduceDocDetail_DocHeaderId AND ISNULL(ph.ProduceDocHeader_Recycle, 0) = 0
	INNER JOIN dbo.Product p ON p.Product_ID = ISNULL(ps.ProductSerial_ProductID, pdd.ProduceDocDetail_ProductOrCustomerID)
	LEFT JOIN dbo.ProductDescription pds ON pds.ProductDescription_ProductID = p.Product_ID
	OUTER APPLY (SELECT TOP 1 nm.Numerator_ID FROM dbo.Numerator nm WHERE nm.Numerator_ProductID = p.Product_ID
		AND nm.Numerator_PrintedSerial = ps.ProductSerial_Serial ORDER BY nm.Numerator_ID) n
	WHERE ISNULL(ps.ProductSerial_Recycle, 0) = 0
		AND (@mystartDate IS NULL OR ph.ProduceDocHeader_Date >= @mystartDate)
		AND (@myendDate IS NULL OR ph.ProduceDocHeader_Date <= @myendDate)
		AND (@myproductCode IS NULL OR p.Product_Code = @myproductCode);
	SELECT [Desc7], [Desc6], [Desc5], [Desc4], [Desc3], [Desc2], [Desc1], [Numerator_ID], [ProduceDocHeader_Date], [Product_PrimerySerial], [attribute1], [ProductSerial_Serial], [Product_Name], [Product_Code], [radif] FROM @Result ORDER BY [radif];
END
GO

-- The employees' settlement figures for a period (TasvieHesab): the severance (clearing cycle
-- type 1), bonus (2) and leave (3) settled by live clearing cycles ending in the period, the
-- employee's person account and balance, and the employee's loans, what was paid of them and what
-- remains.
CREATE OR ALTER PROCEDURE dbo.usp_PayrollTasviePersonel
	@MYStartDate DATETIME,
	@MYEndDate DATETIME
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[radif] BIGINT NULL,
		[PERSONALID] INT NOT NULL,
		[PERSONAL_NAME] NVARCHAR(MAX) NULL,
		[PERSONAL_Family] NVARCHAR(MAX) NULL,
		[PERSONAL_A1NUMBER] NVARCHAR(MAX) NULL,
		[PERSONAL_STATE] BIT NULL,
		[sanavat] FLOAT NULL,
		[eidi] FLOAT NULL,
		[morkhasi] FLOAT NULL,
		[Customer_CustomerCode] BIGINT NULL,
		[Customer_Remained] MONEY NULL,
		[loanAmount] FLOAT NULL,
		[payAmount] FLOAT NULL,
		[remain] FLOAT NULL,
		[PERSONAL_NPERSSONAL] NVARCHAR(MAX) NULL
	);
	INSERT INTO @Result ([radif], [PERSONALID], [PERSONAL_NAME], [PERSONAL_Family], [PERSONAL_A1NUMBER], [PERSONAL_STATE], [sanavat], [eidi], [morkhasi], [Customer_CustomerCode], [Customer_Remained], [loanAmount], [payAmount], [remain], [PERSONAL_NPERSSONAL])
	SELECT ROW_NUMBER() OVER (ORDER BY p.PERSONALID), p.PERSONALID, p.PERSONAL_NAME, p.PERSONAL_FAMILY, p.PERSONAL_A1NUMBER, p.PERSONAL_STATE,
		(SELECT SUM(cc.CLEARCYCLE_ALLAMOUNT) FROM dbo.PayRollClearCycle cc WHERE cc.PERSONALID = p.PERSONALID AND cc.CLEARCYCLE_TYPE = 1
			AND ISNULL(cc.CLEARCYCLE_Recycle, 0) = 0 AND (@MYStartDate IS NULL OR cc.CLEARCYCLE_DATEEND >= @MYStartDate)
			AND (@MYEndDate IS NULL OR cc.CLEARCYCLE_DATEEND <= @MYEndDate)),
		(SELECT SUM(cc.CLEARCYCLE_ALLAMOUNT) FROM dbo.PayRollClearCycle cc WHERE cc.PERSONALID = p.PERSONALID AND cc.CLEARCYCLE_TYPE = 2
			AND ISNULL(cc.CLEARCYCLE_Recycle, 0) = 0 AND (@MYStartDate IS NULL OR cc.CLEARCYCLE_DATEEND >= @MYStartDate)
			AND (@MYEndDate IS NULL OR cc.CLEARCYCLE_DATEEND <= @MYEndDate)),
		(SELECT SUM(cc.CLEARCYCLE_ALLAMOUNT) FROM dbo.PayRollClearCycle cc WHERE cc.PERSONALID = p.PERSONALID AND cc.CLEARCYCLE_TYPE = 3
			AND ISNULL(cc.CLEARCYCLE_Recycle, 0) = 0 AND (@MYStartDate IS NULL OR cc.CLEARCYCLE_DATEEND >= @MYStartDate)
			AND (@MYEndDate IS NULL OR cc.CLEARCYCLE_DATEEND <= @MYEndDate)),
		c.Customer_CustomerCode, c.Customer_Remained, l.LoanAmount, l.PayAmount, ISNULL(l.LoanAmount, 0) - ISNULL(l.PayAmount, 0), p.PERSONAL_NPERSSONAL
	FROM dbo.PayRollPersonal p
	LEFT JOIN dbo.Customer c ON c.Customer_ID = p.Customer_ID
	OUTER APPLY (SELECT (SELECT SUM(ln.LOAN_LAMOUNT) FROM dbo.PayRollLoan ln WHERE ln.PERSONALID = p.PERSONALID) AS LoanAmount,
			(SELECT SUM(pl.PAYLOAN_AMOUNT) FROM dbo.PayRollPayLoan pl WHERE pl.PERSONALID = p.PERSONALID) AS PayAmount) l;
	SELECT [radif], [PERSONALID], [PERSONAL_NAME], [PERSONAL_Family], [PERSONAL_A1NUMBER], [PERSONAL_STATE], [sanavat], [eidi], [morkhasi], [Customer_CustomerCode], [Customer_Remained], [loanAmount], [payAmount], [remain], [PERSONAL_NPERSSONAL] FROM @Result ORDER BY [radif];
END
GO

-- The payslip totals an employee for the payslips of the period (SumBill: live bills whose month,
-- BILL_MONTH, lies between the dates), each figure summed from the bill field the payslip screen
-- saves it in (WinNewCyclicBill), with the bonus settled by clearing cycles (type 2) ending in the
-- period.
CREATE OR ALTER PROCEDURE dbo.usp_summaryBillList
	@MYStartDate DATETIME,
	@MYEndDate DATETIME
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[sum_Eidi_daryafti] FLOAT NULL,
		[sumEidi] FLOAT NULL,
		[sumTax] FLOAT NULL,
		[sumDirkard] FLOAT NULL,
		[sumBimeTakmily] FLOAT NULL,
		[sumBime] FLOAT NULL,
		[sumSick] FLOAT NULL,
		[sumKasrLoan] FLOAT NULL,
		[sumAbsence] FLOAT NULL,
		[sumTobikhi] FLOAT NULL,
		[sumNOPAYMENT] FLOAT NULL,
		[sumTransportation] FLOAT NULL,
		[sumShift] FLOAT NULL,
		[sumSanavatRozane] FLOAT NULL,
		[sumPorsant] FLOAT NULL,
		[sumRefahAndAngize] FLOAT NULL,
		[sumPersuade] FLOAT NULL,
		[sumPadash] FLOAT NULL,
		[sumOverTime] FLOAT NULL,
		[sumOverShiftNight] FLOAT NULL,
		[sumOverHoliday] FLOAT NULL,
		[sumMission] FLOAT NULL,
		[sumMazaya] FLOAT NULL,
		[sumMaskan] FLOAT NULL,
		[sumLunch] FLOAT NULL,
		[sumGrocery] FLOAT NULL,
		[sumFamilyRight] FLOAT NULL,
		[sumEfficiency] FLOAT NULL,
		[sumDorKari] FLOAT NULL,
		[sumChildren] FLOAT NULL,
		[sumBossRight] FLOAT NULL,
		[sumBon] FLOAT NULL,
		[sumSanavat] FLOAT NULL,
		[sumIncomes] FLOAT NULL,
		[sumKasri] FLOAT NULL,
		[sumDaysOfWorking] FLOAT NULL,
		[PersonalNumber] NVARCHAR(MAX) NULL,
		[FullName] NVARCHAR(MAX) NULL,
		[PersonalID] INT NULL,
		[radif] BIGINT NULL
	);
	WITH b AS (
		SELECT * FROM dbo.PayRollBill x
		WHERE ISNULL(x.BILL_Recycle, 0) = 0
			AND (@MYStartDate IS NULL OR x.BILL_MONTH >= CAST(@MYStartDate AS DATE))
			AND (@MYEndDate IS NULL OR x.BILL_MONTH <= CAST(@MYEndDate AS DATE))
	)
	INSERT INTO @Result ([sum_Eidi_daryafti], [sumEidi], [sumTax], [sumDirkard], [sumBimeTakmily], [sumBime], [sumSick], [sumKasrLoan], [sumAbsence], [sumTobikhi], [sumNOPAYMENT], [sumTransportation], [sumShift], [sumSanavatRozane], [sumPorsant], [sumRefahAndAngize], [sumPersuade], [sumPadash], [sumOverTime], [sumOverShiftNight], [sumOverHoliday], [sumMission], [sumMazaya], [sumMaskan], [sumLunch], [sumGrocery], [sumFamilyRight], [sumEfficiency], [sumDorKari], [sumChildren], [sumBossRight], [sumBon], [sumSanavat], [sumIncomes], [sumKasri], [sumDaysOfWorking], [PersonalNumber], [FullName], [PersonalID], [radif])
	SELECT (SELECT SUM(cc.CLEARCYCLE_ALLAMOUNT) FROM dbo.PayRollClearCycle cc WHERE cc.PERSONALID = b.PERSONALID AND cc.CLEARCYCLE_TYPE = 2
			AND ISNULL(cc.CLEARCYCLE_Recycle, 0) = 0 AND (@MYStartDate IS NULL OR cc.CLEARCYCLE_DATEEND >= @MYStartDate)
			AND (@MYEndDate IS NULL OR cc.CLEARCYCLE_DATEEND <= @MYEndDate)),
		SUM(b.BILL_FESTIVE), SUM(b.BILL_TAX), SUM(b.BILL_DIRKARD), SUM(b.BILL_Insurance), SUM(b.BILL_SPINSURNCE), SUM(b.BILL_SICK),
		SUM(b.BILL_INSLOANS), SUM(b.BILL_ABSENCE), SUM(b.BILL_REBUK), SUM(b.BILL_NOPAYMENT), SUM(b.BILL_TRANSPORTATION), SUM(b.BILL_SHIFTS),
		SUM(b.BILL_DaylyYearsAmount), SUM(b.BILL_FEE), SUM(b.BILL_RefahAndAngize), SUM(b.BILL_PERSUADE), SUM(b.BILL_REWARD), SUM(b.BILL_NOVERTIME),
		SUM(b.BILL_WANIGHT), SUM(b.BILL_OFRIDAY), SUM(b.BILL_MISSION), SUM(b.BILL_OTHERMAZAYA), SUM(b.BILL_HOUSING), SUM(b.BILL_LUNCH), SUM(b.BILL_GROCERY),
		SUM(b.BILL_FAMILYRIGHT), SUM(b.BILL_EFFICIENCY), SUM(b.BILL_AAD), SUM(b.BILL_DESCENDANTS), SUM(b.BILL_DLAW), SUM(b.BILL_BEN), SUM(b.BILL_YEARS),
		SUM(b.BILL_NOMOUNTH), SUM(b.BILL_DEDUCTIONS), SUM(b.BILL_NUMBERDAYWORK), MAX(p.PERSONAL_NPERSSONAL), MAX(p.PERSONAL_NAME + ' ' + p.PERSONAL_FAMILY),
		b.PERSONALID, ROW_NUMBER() OVER (ORDER BY b.PERSONALID)
	FROM b
	LEFT JOIN dbo.PayRollPersonal p ON p.PERSONALID = b.PERSONALID
	GROUP BY b.PERSONALID;
	SELECT [sum_Eidi_daryafti], [sumEidi], [sumTax], [sumDirkard], [sumBimeTakmily], [sumBime], [sumSick], [sumKasrLoan], [sumAbsence], [sumTobikhi], [sumNOPAYMENT], [sumTransportation], [sumShift], [sumSanavatRozane], [sumPorsant], [sumRefahAndAngize], [sumPersuade], [sumPadash], [sumOverTime], [sumOverShiftNight], [sumOverHoliday], [sumMission], [sumMazaya], [sumMaskan], [sumLunch], [sumGrocery], [sumFamilyRight], [sumEfficiency], [sumDorKari], [sumChildren], [sumBossRight], [sumBon], [sumSanavat], [sumIncomes], [sumKasri], [sumDaysOfWorking], [PersonalNumber], [FullName], [PersonalID], [radif] FROM @Result ORDER BY [radif];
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

-- The import files of the currency orders (ucReportImortProductCurrncy): one row an import file
-- (CommercImportProduct) with its work-stage dates (CommercImportProductStatus, the dates the
-- work-steps screen saves, ConfirmDate to AzadSazi), its proforma (date, beneficiary country),
-- its commercial card, the seller (the file's person: code and name), the currency order's
-- number and its summary (SummaryImport: clearing date, clearing swift date, bank tracking code),
-- the parties it names (Commerce rows: ship line, its agent, insurer, inspector, clearance agent,
-- exchange, balance status, currency and request types), its bank and store, its product names,
-- whether it has a surplus (DrainageFraction refer 2) or a discharge shortfall (refer 1) as the
-- import screen shows it ("دارد"/"ندارد"), its clearance type as the import files report names it
-- and the file status of its stage (1-36 under way, 37 cancelled, 38 finished, else pending).
CREATE OR ALTER PROCEDURE dbo.usp_ImportProduct
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[radif] BIGINT NULL,
		[TarikhTaidSefarsh] DATETIME NULL,
		[TarikhDaryaftPorFourm] DATETIME NULL,
		[Arzashgomrokikalla] NVARCHAR(50) NULL,
		[ShomarehPorufourm] NVARCHAR(50) NULL,
		[TarikhProufourm] DATETIME NULL,
		[TarikhEnghzaPorufourm] DATETIME NULL,
		[NameKartBazargani] NVARCHAR(MAX) NULL,
		[TarikhEijadParvandeh] DATETIME NULL,
		[ShomarehParvandeh] NVARCHAR(50) NULL,
		[TarikhMojavez] DATETIME NULL,
		[ShomarehSabtSefarsh] NVARCHAR(50) NULL,
		[TarikhSabtSefarsh] DATETIME NULL,
		[TarikhEatebarSEfarsh] DATETIME NULL,
		[CodeShakhse] BIGINT NULL,
		[NameForoushandeh] NVARCHAR(MAX) NULL,
		[KeshvarFroshandeh] NVARCHAR(MAX) NULL,
		[DarkhastTakhsis] DATETIME NULL,
		[TarikhTakhsisArz] DATETIME NULL,
		[EnghzaTakhsis] DATETIME NULL,
		[ShomarehSabtSefsrdh] NVARCHAR(50) NULL,
		[DaryaftBimeh] DATETIME NULL,
		[TarikhTaiydDarSamanehNima] DATETIME NULL,
		[TarikhEIjadDakhastArzDarSamaneh] DATETIME NULL,
		[TarikhPazirshSarafi] DATETIME NULL,
		[BankName] NVARCHAR(MAX) NULL,
		[shipLineTitle] NVARCHAR(250) NULL,
		[bimeTitle] NVARCHAR(250) NULL,
		[SarafiAmle] NVARCHAR(250) NULL,
		[TarikhTasvih] DATETIME NULL,
		[TarikhSoviftTasvih] DATETIME NULL,
		[TarikhHamlBar] DATETIME NULL,
		[TarikhDaryaftMadrak] DATETIME NULL,
		[TarikhBargSabz] DATETIME NULL,
		[Shomarehkotazh] NVARCHAR(50) NULL,
		[EilamehVajh] DATETIME NULL,
		[VarizVajh] DATETIME NULL,
		[Bargiry] DATETIME NULL,
		[TakhlihBarDarBongah] DATETIME NULL,
		[BargashtContiner] DATETIME NULL,
		[DaryaftResidContiner] DATETIME NULL,
		[TasvihKeshtiRany] DATETIME NULL,
		[TahvilBargSabzBeBank] DATETIME NULL,
		[TarikhAzadSaziTahod] DATETIME NULL,
		[DaryaftBargSabz] DATETIME NULL,
		[TarkhisKar] NVARCHAR(250) NULL,
		[SHerkatBazrsi] NVARCHAR(250) NULL,
		[NameNamayandegiKhatKeshtiRani] NVARCHAR(250) NULL,
		[VazaitMandehHesab] NVARCHAR(250) NULL,
		[NameNamayandgiKeshtiRani] NVARCHAR(250) NULL,
		[DarkhastTahiyehArz] NVARCHAR(250) NULL,
		[NoveArz] NVARCHAR(250) NULL,
		[SarafiAmel] NVARCHAR(250) NULL,
		[Bishbood] VARCHAR(5) NOT NULL,
		[KasrTakhlie] VARCHAR(5) NOT NULL,
		[products] NVARCHAR(MAX) NULL,
		[TarkhisNo] VARCHAR(16) NULL,
		[StatusFileImpoetProduct] VARCHAR(14) NOT NULL,
		[NameStore] NVARCHAR(MAX) NULL,
		[CodeRahgiry] NVARCHAR(50) NULL,
		[TarikhEalamVorode] DATETIME NULL,
		[ThvilBeBankBazrasi] DATETIME NULL,
		[EarsalMadarekBank] DATETIME NULL,
		[tarikhSovift] DATETIME NULL,
		[TarikhSodorBazrasi] DATETIME NULL,
		[TarikhSodorTarkhis] DATETIME NULL,
		[PishPardakht] NVARCHAR(50) NULL
	);
	INSERT INTO @Result ([radif], [TarikhTaidSefarsh], [TarikhDaryaftPorFourm], [Arzashgomrokikalla], [ShomarehPorufourm], [TarikhProufourm], [TarikhEnghzaPorufourm], [NameKartBazargani], [TarikhEijadParvandeh], [ShomarehParvandeh], [TarikhMojavez], [ShomarehSabtSefarsh], [TarikhSabtSefarsh], [TarikhEatebarSEfarsh], [CodeShakhse], [NameForoushandeh], [KeshvarFroshandeh], [DarkhastTakhsis], [TarikhTakhsisArz], [EnghzaTakhsis], [ShomarehSabtSefsrdh], [DaryaftBimeh], [TarikhTaiydDarSamanehNima], [TarikhEIjadDakhastArzDarSamaneh], [TarikhPazirshSarafi], [BankName], [shipLineTitle], [bimeTitle], [SarafiAmle], [TarikhTasvih], [TarikhSoviftTasvih], [TarikhHamlBar], [TarikhDaryaftMadrak], [TarikhBargSabz], [Shomarehkotazh], [EilamehVajh], [VarizVajh], [Bargiry], [TakhlihBarDarBongah], [BargashtContiner], [DaryaftResidContiner], [TasvihKeshtiRany], [TahvilBargSabzBeBank], [TarikhAzadSaziTahod], [DaryaftBargSabz], [TarkhisKar], [SHerkatBazrsi], [NameNamayandegiKhatKeshtiRani], [VazaitMandehHesab], [NameNamayandgiKeshtiRani], [DarkhastTahiyehArz], [NoveArz], [SarafiAmel], [Bishbood], [KasrTakhlie], [products], [TarkhisNo], [StatusFileImpoetProduct], [NameStore], [CodeRahgiry], [TarikhEalamVorode], [ThvilBeBankBazrasi], [EarsalMadarekBank], [tarikhSovift], [TarikhSodorBazrasi], [TarikhSodorTarkhis], [PishPardakht])
	SELECT ROW_NUMBER() OVER (ORDER BY ip.ImportProduct_ID), st.ImportProductStatus_ConfirmDate, st.ImportProductStatus_GetPourouformDate,
		ip.ImportProduct_Customsvalue, ip.ImportProduct_ProufourmNumber, pf.CommerceProformaInvoice_ProformaInvoiceDate,
		st.ImportProductStatus_ExpirPourouformdate, cc.CardName, st.ImportProductStatus_CreateFaileDate, ip.ImportProduct_FileNumber,
		st.ImportProductStatus_GetLisenseDate, CAST(co.CurrencyOrder_Number AS NVARCHAR(50)), st.ImportProductStatus_SeveOrderDate,
		st.ImportProductStatus_ValidDateOrder, c.Customer_CustomerCode, c.Customer_Name + ' ' + c.Customer_family,
		pf.CommerceProformaInvoice_CountryZinaf, st.ImportProductStatus_DarkhastTakhsis, st.ImportProductStatus_TakhsisArz,
		st.ImportProductStatus_EnghezaTakhsis, CAST(co.CurrencyOrder_Number AS NVARCHAR(50)), st.ImportProductStatus_DaryaftBimeh,
		st.ImportProductStatus_ConfirmSystemNima, st.ImportProductStatus_CreateCurrncySystem, st.ImportProductStatus_PazirshSarafi,
		ab.AllBank_Name, sl.Commerce_Title, ym.Commerce_Title, ex.Commerce_Title, si.ClearingCurrencyProformaDate, si.ReceiveClearSwiftDate,
		st.ImportProductStatus_HamlBar, st.ImportProductStatus_DaryaftMadarek, st.ImportProductStatus_BargSabz, ip.ImportProduct_Kutazh,
		st.ImportProductStatus_VajhTarkhisKar, st.ImportProductStatus_VarizVajh, st.ImportProductStatus_Bargiry, st.ImportProductStatus_ThlihBar,
		st.ImportProductStatus_CombakContainer, st.ImportProductStatus_DaryftResidContiner, st.ImportProductStatus_TasvihKeshtiRani,
		st.ImportProductStatus_ErsalBargSabzBank, st.ImportProductStatus_AzadSazi, st.ImportProductStatus_DaryaftBargSabz,
		jc.Commerce_Title, ic.Commerce_Title, rs.Commerce_Title, bs.Commerce_Title, bsh.Commerce_Title, rq.Commerce_Title, ca.Commerce_Title,
		ex.Commerce_Title,
		CASE WHEN EXISTS (SELECT 1 FROM dbo.CommerceDrainageFraction df WHERE df.DrainageFraction_ImprotProductId = ip.ImportProduct_ID AND df.DrainageFraction_Refer = 2)
			THEN N'دارد' ELSE N'ندارد' END,
		CASE WHEN EXISTS (SELECT 1 FROM dbo.CommerceDrainageFraction df WHERE df.DrainageFraction_ImprotProductId = ip.ImportProduct_ID AND df.DrainageFraction_Refer = 1)
			THEN N'دارد' ELSE N'ندارد' END,
		STUFF((SELECT N', ' + p.Product_Name FROM dbo.CommercImportProductDetail d INNER JOIN dbo.Product p ON p.Product_ID = d.ImportProductDetails_ProductID
			WHERE d.ImportProductDetails_ImportProductID = ip.ImportProduct_ID ORDER BY d.ImportProductDetails_ID FOR XML PATH(''), TYPE).value('.', 'NVARCHAR(MAX)'), 1, 2, N''),
		CASE WHEN ISNULL(ip.ImportProduct_TypeTarkhis, 0) = 1 THEN N'استریپت' ELSE N'با کانتینر' END,
		CASE WHEN st.ImportProductStatus_Statous BETWEEN 1 AND 36 THEN N'در حال انجام' WHEN st.ImportProductStatus_Statous = 37 THEN N'کنسل شده'
			WHEN st.ImportProductStatus_Statous = 38 THEN N'به اتمام رسیده' ELSE N'در دست اقدام' END,
		s.Storage_Name, CAST(si.CodeRahgiriBank AS NVARCHAR(50)), st.ImportProductStatus_EalamVoroud, st.ImportProductStatus_TahvilBazrasiBank,
		st.ImportProductStatus_Earsalmadarkbank, st.ImportProductStatus_Sovift, st.ImportProductStatus_DaryaftBazrasi, st.ImportProductStatus_SodorTarkhis,
		ip.ImportProduct_PishPardakht
	FROM dbo.CommercImportProduct ip
	OUTER APPLY (SELECT TOP 1 * FROM dbo.CommercImportProductStatus xs WHERE xs.ImportProduct_ImportProductID = ip.ImportProduct_ID ORDER BY xs.ImportProductStatus_ID) st
	OUTER APPLY (SELECT TOP 1 * FROM dbo.CommerceProformaInvoice xp WHERE xp.CommerceProformaInvoice_ImportProductID = ip.ImportProduct_ID ORDER BY xp.CommerceProformaInvoice_ID) pf
	OUTER APPLY (SELECT TOP 1 * FROM dbo.SummaryImport xi WHERE xi.CurrencyOrderID = ip.ImportProduct_CurrencyOrderID ORDER BY xi.SummaryImportID) si
	LEFT JOIN dbo.CurrencyOrder co ON co.CurrencyOrder_ID = ip.ImportProduct_CurrencyOrderID
	LEFT JOIN dbo.CommercialCard cc ON cc.CardID = ip.ImportProduct_CommerceCardID
	LEFT JOIN dbo.Customer c ON c.Customer_ID = ip.ImportProduct_CustomerID
	LEFT JOIN dbo.AllBank ab ON ab.AllBank_ID = ip.ImportProduct_BankID
	LEFT JOIN dbo.Storage s ON s.Storage_ID = ip.ImportProduct_ProductStorId
	LEFT JOIN dbo.Commerce sl ON sl.Commerce_Id = ip.ImportProduct_LineShipNameID
	LEFT JOIN dbo.Commerce rs ON rs.Commerce_Id = ip.ImportProduct_RepresentationLineShipNameID
	LEFT JOIN dbo.Commerce bsh ON bsh.Commerce_Id = ip.ImportProduct_AccountBalanceShipID
	LEFT JOIN dbo.Commerce bs ON bs.Commerce_Id = ip.ImportProduct_AccountBalanceID
	LEFT JOIN dbo.Commerce ym ON ym.Commerce_Id = ip.ImportProduct_YummyCompanyID
	LEFT JOIN dbo.Commerce ic ON ic.Commerce_Id = ip.ImportProduct_InspectionCompanyID
	LEFT JOIN dbo.Commerce jc ON jc.Commerce_Id = ip.ImportProduct_JobClearanceID
	LEFT JOIN dbo.Commerce ex ON ex.Commerce_Id = ip.ImportProduct_ExchangeID
	LEFT JOIN dbo.Commerce rq ON rq.Commerce_Id = ip.ImportProduct_RequestCurrencyTypedID
	LEFT JOIN dbo.Commerce ca ON ca.Commerce_Id = ip.ImportProduct_CurrencyAllocatedTypeID;
	SELECT [radif], [TarikhTaidSefarsh], [TarikhDaryaftPorFourm], [Arzashgomrokikalla], [ShomarehPorufourm], [TarikhProufourm], [TarikhEnghzaPorufourm], [NameKartBazargani], [TarikhEijadParvandeh], [ShomarehParvandeh], [TarikhMojavez], [ShomarehSabtSefarsh], [TarikhSabtSefarsh], [TarikhEatebarSEfarsh], [CodeShakhse], [NameForoushandeh], [KeshvarFroshandeh], [DarkhastTakhsis], [TarikhTakhsisArz], [EnghzaTakhsis], [ShomarehSabtSefsrdh], [DaryaftBimeh], [TarikhTaiydDarSamanehNima], [TarikhEIjadDakhastArzDarSamaneh], [TarikhPazirshSarafi], [BankName], [shipLineTitle], [bimeTitle], [SarafiAmle], [TarikhTasvih], [TarikhSoviftTasvih], [TarikhHamlBar], [TarikhDaryaftMadrak], [TarikhBargSabz], [Shomarehkotazh], [EilamehVajh], [VarizVajh], [Bargiry], [TakhlihBarDarBongah], [BargashtContiner], [DaryaftResidContiner], [TasvihKeshtiRany], [TahvilBargSabzBeBank], [TarikhAzadSaziTahod], [DaryaftBargSabz], [TarkhisKar], [SHerkatBazrsi], [NameNamayandegiKhatKeshtiRani], [VazaitMandehHesab], [NameNamayandgiKeshtiRani], [DarkhastTahiyehArz], [NoveArz], [SarafiAmel], [Bishbood], [KasrTakhlie], [products], [TarkhisNo], [StatusFileImpoetProduct], [NameStore], [CodeRahgiry], [TarikhEalamVorode], [ThvilBeBankBazrasi], [EarsalMadarekBank], [tarikhSovift], [TarikhSodorBazrasi], [TarikhSodorTarkhis], [PishPardakht] FROM @Result ORDER BY [radif];
END
GO

-- Minutes as the payroll screens show a time amount: hours:minutes (two minute digits), with a
-- leading minus for a negative amount.
CREATE OR ALTER FUNCTION dbo.MinutesText(@Minutes FLOAT)
RETURNS NVARCHAR(MAX)
AS
BEGIN
	DECLARE @m BIGINT = ROUND(ABS(@Minutes), 0);
	RETURN CASE WHEN @Minutes < 0 THEN N'-' ELSE N'' END + CAST(@m / 60 AS NVARCHAR(20)) + N':' + RIGHT(N'0' + CAST(@m % 60 AS NVARCHAR(2)), 2);
END
GO

-- The leave an employee took between two days (null: open), as the leave reports count it
-- against the entitlement: live entitled leave (type 1) and, with @Calc_Estelaji, sick leave
-- (type 2). Full-day leave in days of the leave inside the range less the public holidays
-- (PayRollVacationsPublic), as WinLeaveTafkik walks them; hourly leave in minutes, end less
-- start time, when its day lies inside the range.
CREATE OR ALTER FUNCTION dbo.PayRollLeaveTaken(@PersonalID INT, @FromDate DATE, @ToDate DATE, @Calc_Estelaji BIT)
RETURNS TABLE
AS
RETURN (
	SELECT SUM(CASE WHEN l.LEAVE_FULLTIME = 1 AND d.FromDay <= d.ToDay THEN DATEDIFF(DAY, d.FromDay, d.ToDay) + 1 - h.Holidays ELSE 0 END) AS LeaveDays,
		SUM(CASE WHEN ISNULL(l.LEAVE_FULLTIME, 0) = 0 AND (@FromDate IS NULL OR l.LEAVE_DATESTART >= @FromDate) AND (@ToDate IS NULL OR l.LEAVE_DATESTART <= @ToDate)
			THEN DATEDIFF(MINUTE, l.LEAVE_STIME, l.LEAVE_ETIME) ELSE 0 END) AS LeaveMinutes
	FROM dbo.PayRollLeave l
	CROSS APPLY (SELECT CASE WHEN @FromDate IS NULL OR l.LEAVE_DATESTART > @FromDate THEN l.LEAVE_DATESTART ELSE @FromDate END AS FromDay,
		CASE WHEN @ToDate IS NULL OR l.LEAVE_DATEEND < @ToDate THEN l.LEAVE_DATEEND ELSE @ToDate END AS ToDay) d
	CROSS APPLY (SELECT COUNT(DISTINCT v.VACTIONSPUBLIC_HOLIDAY) AS Holidays FROM dbo.PayRollVacationsPublic v
		WHERE v.VACTIONSPUBLIC_HOLIDAY BETWEEN d.FromDay AND d.ToDay) h
	WHERE l.PERSONALID = @PersonalID AND ISNULL(l.LEAVE_Recycle, 0) = 0
		AND (l.LEAVE_TYPELEAVE = 1 OR (l.LEAVE_TYPELEAVE = 2 AND @Calc_Estelaji = 1))
);
GO

-- The leave summary an employee (uc_leave_in_summary, ucLeaveDetail, WinLeaveTafkik, the leave
-- clearing and the year closing), employees of @PersonalState (null: all). The legal status in
-- force is the employee's live private one, else the live public one (as WinLeaveTafkik and
-- SettingUCFirstDocument read it): its monthly leave hours (APLEAVE) and its average working day
-- (AverageDaylyKarkard), the length of a day of leave. Leave taken in the period (days, hourly
-- leave as hours:minutes, all in minutes) counts entitled leave and, with @Calc_Estelaji, sick
-- leave. The reckoning starts the day after the latest live leave clearing cycle (type 3), else
-- at @startDate, else at the work start date (as usp_beginig_calc_date_of_leave_sanavat_eidi);
-- the leave entitlement is the elapsed days from there to @endDate (else today) over 30 times
-- the monthly hours in minutes (as ReportLeave accrues it), plus the balance the year closing
-- carried over (PayRoll_TalabMorkhasi_In_Min) while no leave clearing has settled it, less the
-- leave taken since the reckoning start.
CREATE OR ALTER PROCEDURE dbo.usp_PayRoll_GetLeave_summary
	@startDate DATETIME,
	@endDate DATETIME,
	@PersonalState BIT,
	@Calc_Estelaji BIT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[real_talab_morkhasi_in_min] FLOAT NULL,
		[real_talabMorkhasi] NVARCHAR(MAX) NULL,
		[personal_state] BIT NULL,
		[Default_total_talab_morkhasi_in_hours] FLOAT NULL,
		[date_tasvie_morkhasi] DATETIME NULL,
		[cnt_tasvie] INT NULL,
		[leave_in_time] NVARCHAR(MAX) NULL,
		[totalLeave] FLOAT NULL,
		[leave_in_day] FLOAT NULL,
		[fullname] NVARCHAR(MAX) NULL,
		[PERSONALID] INT NULL,
		[row] BIGINT NULL
	);
	WITH s AS (
		SELECT p.PERSONALID, p.PERSONAL_NAME + ' ' + p.PERSONAL_FAMILY AS FullName, p.PERSONAL_STATE,
			CASE WHEN lp.ID IS NOT NULL THEN lp.LEGALSTATUSPRIVATE_APLEAVE ELSE pu.LEGALSTATUSPUBLIC_APLEAVE END AS MonthHours,
			ISNULL(DATEPART(HOUR, CASE WHEN lp.ID IS NOT NULL THEN lp.LEGALSTATUSPRIVATE_AverageDaylyKarkard ELSE pu.LEGALSTATUSPUBLIC_AverageDaylyKarkard END) * 60
				+ DATEPART(MINUTE, CASE WHEN lp.ID IS NOT NULL THEN lp.LEGALSTATUSPRIVATE_AverageDaylyKarkard ELSE pu.LEGALSTATUSPUBLIC_AverageDaylyKarkard END), 0) AS DayMinutes,
			COALESCE(DATEADD(DAY, 1, cc.LastEnd), @startDate, CAST(p.PERSONAL_WBDATE AS DATETIME)) AS CalcStart,
			cc.Settled,
			CASE WHEN cc.Settled = 0 THEN (SELECT SUM(t.TalabMorkhasi_Minute) FROM dbo.PayRoll_TalabMorkhasi_In_Min t WHERE t.TalabMorkhasi_PersonalID = p.PERSONALID) END AS Carried
		FROM dbo.PayRollPersonal p
		OUTER APPLY (SELECT TOP 1 * FROM dbo.PayRollLegalStatusPrivate x
			WHERE x.PERSONALID = p.PERSONALID AND ISNULL(x.LEGALSTATUSPRIVATE_Recycle, 0) = 0 ORDER BY x.ID) lp
		OUTER APPLY (SELECT TOP 1 * FROM dbo.PayRollLegalStatusPublic y WHERE ISNULL(y.LEGALSTATUSPUBLIC_Recycle, 0) = 0 ORDER BY y.ID) pu
		OUTER APPLY (SELECT MAX(c.CLEARCYCLE_DATEEND) AS LastEnd, COUNT(*) AS Settled FROM dbo.PayRollClearCycle c
			WHERE c.PERSONALID = p.PERSONALID AND c.CLEARCYCLE_TYPE = 3 AND ISNULL(c.CLEARCYCLE_Recycle, 0) = 0
				AND (@endDate IS NULL OR c.CLEARCYCLE_DATEEND <= @endDate)) cc
		WHERE @PersonalState IS NULL OR p.PERSONAL_STATE = @PersonalState
	)
	INSERT INTO @Result ([real_talab_morkhasi_in_min], [real_talabMorkhasi], [personal_state], [Default_total_talab_morkhasi_in_hours], [date_tasvie_morkhasi], [cnt_tasvie], [leave_in_time], [totalLeave], [leave_in_day], [fullname], [PERSONALID], [row])
	SELECT r.Balance, dbo.MinutesText(r.Balance), s.PERSONAL_STATE, s.MonthHours, s.CalcStart, s.Settled, dbo.MinutesText(ISNULL(u.LeaveMinutes, 0)),
		ISNULL(u.LeaveDays, 0) * s.DayMinutes + ISNULL(u.LeaveMinutes, 0), ISNULL(u.LeaveDays, 0), s.FullName, s.PERSONALID,
		ROW_NUMBER() OVER (ORDER BY s.PERSONALID)
	FROM s
	OUTER APPLY dbo.PayRollLeaveTaken(s.PERSONALID, @startDate, @endDate, @Calc_Estelaji) u
	OUTER APPLY dbo.PayRollLeaveTaken(s.PERSONALID, s.CalcStart, ISNULL(@endDate, GETDATE()), @Calc_Estelaji) b
	CROSS APPLY (SELECT ISNULL(s.Carried, 0)
		+ ROUND((DATEDIFF(DAY, s.CalcStart, ISNULL(@endDate, GETDATE())) + 1) / 30.0 * s.MonthHours * 60, 0)
		- (ISNULL(b.LeaveDays, 0) * s.DayMinutes + ISNULL(b.LeaveMinutes, 0)) AS Balance) r;
	SELECT [real_talab_morkhasi_in_min], [real_talabMorkhasi], [personal_state], [Default_total_talab_morkhasi_in_hours], [date_tasvie_morkhasi], [cnt_tasvie], [leave_in_time], [totalLeave], [leave_in_day], [fullname], [PERSONALID], [row] FROM @Result ORDER BY [row];
END
GO

-- The agency's slips (the transport tables of BongahDataContext, which CreateTables adds to the
-- database) with their owner, receiver (transfer customer) and driver names, what the driver
-- was paid (the lines of the slip's driver payment) and the slip's product count, oldest first.
-- Filters: owner, driver, date range and slip kind (34 delivery, 35 clearance, 38/39 the two
-- halves of a rename); null passes all. @myUSID filters nothing: the slip screens reload any
-- user's slip through this list.
CREATE OR ALTER PROCEDURE dbo.usp_Bongah_HavaleList
	@myUSID INT,
	@myCustomerID INT,
	@myCarDriverID INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myReferID INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[radif] BIGINT NULL,
		[Bonghah_AccountDocID] INT NOT NULL,
		[Bonghah_barbari] NVARCHAR(MAX) NULL,
		[Bonghah_BarnamehNumber] NVARCHAR(MAX) NULL,
		[BonghahPageNum] DECIMAL(18,2) NOT NULL,
		[Bonghah_CarDeriverID] INT NULL,
		[FullName] NVARCHAR(MAX) NULL,
		[Bonghah_CarNumber] NVARCHAR(MAX) NULL,
		[Bonghah_PaymentIdDriver] DECIMAL(18,2) NULL,
		[Bonghah_CustomerTransfer_ID] INT NULL,
		[TransferName] NVARCHAR(MAX) NULL,
		[Bonghah_CityAddress] NVARCHAR(MAX) NULL,
		[Bonghah_CustomerID] INT NOT NULL,
		[CustomerName] NVARCHAR(MAX) NULL,
		[Bongah_Date] DATETIME NOT NULL,
		[Bonghah_DateSet] DATETIME NOT NULL,
		[Bonghah_Description] NVARCHAR(MAX) NULL,
		[Bonghah_HeaderDescription] NVARCHAR(MAX) NULL,
		[Bonghah_ID] INT NOT NULL,
		[Bonghah_license] NVARCHAR(MAX) NULL,
		[Bonghah_SenderName] NVARCHAR(MAX) NULL,
		[Bonghah_TotalAmount] DECIMAL(18,2) NOT NULL,
		[Bonghah_USID] INT NOT NULL,
		[ReferRelocationInOut] DECIMAL(18,2) NOT NULL,
		[Bonghah_ReferID] INT NULL,
		[Bonghah_HavalehNumber] DECIMAL(18,2) NOT NULL,
		[sumPayToDriver] MONEY NULL,
		[TotalCount] DECIMAL(38,2) NULL
	);
	INSERT INTO @Result ([radif], [Bonghah_AccountDocID], [Bonghah_barbari], [Bonghah_BarnamehNumber], [BonghahPageNum], [Bonghah_CarDeriverID], [FullName], [Bonghah_CarNumber], [Bonghah_PaymentIdDriver], [Bonghah_CustomerTransfer_ID], [TransferName], [Bonghah_CityAddress], [Bonghah_CustomerID], [CustomerName], [Bongah_Date], [Bonghah_DateSet], [Bonghah_Description], [Bonghah_HeaderDescription], [Bonghah_ID], [Bonghah_license], [Bonghah_SenderName], [Bonghah_TotalAmount], [Bonghah_USID], [ReferRelocationInOut], [Bonghah_ReferID], [Bonghah_HavalehNumber], [sumPayToDriver], [TotalCount])
	SELECT ROW_NUMBER() OVER (ORDER BY b.[Date], b.BonghahPageNum, b.Bonghah_ID), b.Bonghah_AccountDocID, b.Bonghah_barbari, b.Bonghah_BarnamehNumber,
		b.BonghahPageNum, b.Bonghah_CarDeriverID, dr.FullName, b.Bonghah_CarNumber, b.Bonghah_PaymentIdDriver, b.Bonghah_CustomerTransfer_ID,
		LTRIM(tc.Customer_Name + ' ' + ISNULL(tc.Customer_family, '')), b.Bonghah_CityAddress, b.Bonghah_CustomerID,
		LTRIM(c.Customer_Name + ' ' + ISNULL(c.Customer_family, '')), b.[Date], b.Bonghah_DateSet, b.Bonghah_Description, b.Bonghah_HeaderDescription,
		b.Bonghah_ID, b.Bonghah_license, b.Bonghah_SenderName, ISNULL(b.Bonghah_TotalAmount, 0), b.Bonghah_USID, ISNULL(b.ReferRelocationInOut, 0),
		b.Bonghah_ReferID, ISNULL(b.Bonghah_HavalehNumber, 0),
		(SELECT SUM(pd.RecivePaymentDetail_Amount) FROM dbo.RecivePaymentDetail pd WHERE pd.RecivePaymentDetail_RecivePaymentID = b.Bonghah_PaymentIdDriver),
		(SELECT SUM(d.BonghahDetail_Count) FROM dbo.BonghahDetails d WHERE d.BongahDetail_BongahID = b.Bonghah_ID)
	FROM dbo.Bongahs b
	LEFT JOIN dbo.Customer c ON c.Customer_ID = b.Bonghah_CustomerID
	LEFT JOIN dbo.Customer tc ON tc.Customer_ID = b.Bonghah_CustomerTransfer_ID
	LEFT JOIN dbo.CarDrivers dr ON dr.CarDriverID = b.Bonghah_CarDeriverID
	WHERE ISNULL(b.Bonghah_Recycle, 0) = 0
		AND (@myCustomerID IS NULL OR b.Bonghah_CustomerID = @myCustomerID)
		AND (@myCarDriverID IS NULL OR b.Bonghah_CarDeriverID = @myCarDriverID)
		AND (@myFromDate IS NULL OR CAST(b.[Date] AS DATE) >= @myFromDate)
		AND (@myToDate IS NULL OR CAST(b.[Date] AS DATE) <= @myToDate)
		AND (@myReferID IS NULL OR b.Bonghah_ReferID = @myReferID);
	SELECT [radif], [Bonghah_AccountDocID], [Bonghah_barbari], [Bonghah_BarnamehNumber], [BonghahPageNum], [Bonghah_CarDeriverID], [FullName], [Bonghah_CarNumber], [Bonghah_PaymentIdDriver], [Bonghah_CustomerTransfer_ID], [TransferName], [Bonghah_CityAddress], [Bonghah_CustomerID], [CustomerName], [Bongah_Date], [Bonghah_DateSet], [Bonghah_Description], [Bonghah_HeaderDescription], [Bonghah_ID], [Bonghah_license], [Bonghah_SenderName], [Bonghah_TotalAmount], [Bonghah_USID], [ReferRelocationInOut], [Bonghah_ReferID], [Bonghah_HavalehNumber], [sumPayToDriver], [TotalCount] FROM @Result ORDER BY [radif];
END
GO
