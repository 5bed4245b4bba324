#!/bin/bash
cd "$(dirname "$0")/../src/QuasaLiaFront/QuasaLia.Management.Web/App_Data"
rm -f QuasaLia.db Error.log
sqlite3 QuasaLia.db -cmd '.read QuasaLia.sql' "INSERT INTO Administrators VALUES (1,'admin');INSERT INTO Users VALUES (2,'Angel');
INSERT INTO Message ([From],[To],Content,CreatedTime,MsgCategory,ProjectId,ProposalId) VALUES (1,2,'answer','2026-01-02','BACK_TO_ANGEL',1,NULL),
(2,1,'question','2026-01-01','A',1,NULL),(2,1,'stray','2026-01-03','BACK_TO_ANGEL',1,NULL),(1,2,'stray','2026-01-03','A',1,NULL),(2,1,'idea','2026-01-01','A',NULL,1);
CREATE TRIGGER fail BEFORE INSERT ON Message WHEN NEW.Content='fail' BEGIN SELECT RAISE(ABORT,'fail'); END;"
setsid ../../../../serve.sh >/dev/null 2>&1 & trap "kill -- -$!" EXIT
u=http://127.0.0.1:8080 jar=$(mktemp) pass=0 failed=0
for i in {1..60}; do curl -sf -c $jar $u/stubs/Login.aspx?name=admin && break; sleep 1; done >/dev/null
get() { curl -s -b $jar "$u/Account/Message.aspx?$1&frontUserId=2" "${@:2}"; }
post() { get $1 --data-urlencode "txtReply=$2" -d btnSubmit=x $(get $1 | sed -n 's/.*id="\(__[A-Z]*\)" value="\([^"]*\)".*/--data-urlencode \1=\2/p'); }
check() { if eval "$2"; then ((pass++)); else ((failed++)); echo "failed: $1"; fi; }
p=$(get project=1)
check 'read a thread' '[[ $p == *Angel*question*admin*answer* && $p != *stray* && $p != *idea* ]]'
p=$(post project=1 reply-project)$(post proposal=1 reply-proposal)
check reply '[[ $p == *answer*reply-project*idea*reply-proposal* && $(sqlite3 QuasaLia.db "SELECT MsgCategory,Status,CreatedBy,ProjectId,ProposalId
FROM Message WHERE ID>5") == "BACK_TO_ANGEL|UNREAD|admin|1|"?"BACK_TO_ANGEL|UNREAD|admin||1" ]]'
check 'empty reply' '[[ $(post project=1 "") == *不能回复空信息！* && $(sqlite3 QuasaLia.db "SELECT COUNT(*) FROM Message") == 7 ]]'
check 'failed reply' '[[ $(post project=1 fail) == *发送失败* && $(<Error.log) == *fail* ]]'
check 'record not found' '[[ $(get) == *"record not found"* && $(get project=9) == *"record not found"* ]]'
echo "$pass passed, $failed failed"
((failed == 0))
