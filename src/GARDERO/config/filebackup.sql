create table bfrw (
    id integer primary key,
    beifname text,
    beifwj text,
    beifmb text,
    zhixtime text,
    ftpip text,
    ftpuser text,
    ftppwd text,
    fbemail text,
    emailusername text,
    emailpwd text,
    isyanz text,
    isssl text,
    smtpnum text,
    iszip text,
    baocdays text,
    addtime text,
    ftpnum text,
    wjorml text,
    beifzq text,
    bend text,
    lastbftime text
);
create table temp (
    only1 text,
    other2 text,
    other3 text
);
